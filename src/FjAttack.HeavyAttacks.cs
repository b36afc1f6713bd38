/*
 * Per-frame state handlers for the sword heavy-attack chain, the charged attack, the air heavy
 * attack and the start of guarding. Each handler cross-fades to its clip and sets the clip speed
 * from FjAnimation.bingdongtime and zhuangtai.shijianzanting. It then writes this frame's forward
 * (movez) and vertical (movey) step into FjAnimation from the clip's time in seconds, and enables
 * and resizes the wuqi BoxCollider only inside fixed hit windows. Past a time threshold pulled
 * earlier by fps.ccyanchi it hands off through state: attackzhong2 to attackzhong3 to idle or
 * dmzhongji2, zuhe3_1 to attackzhong3, zuhe4_2 to kongzhongji, and dmzhongji2 to dmzhongji3. Steps
 * are scaled by Time.deltaTime, so each value is a displacement for one frame only.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public partial class FjAttack : MonoBehaviour
{
    //重击2
    void attackzhong2()
    {
        // CrossFade is repeated on every frame this state runs; with the clip already playing it
        // keeps the clip's time, which is what the time windows below rely on.
        gameObject.GetComponent<Animation>().CrossFade("zhonggongji_3",.2f);

        // zhuan runs only during the clip's first 0.15 s, so whatever it adjusts is settled before
        // the swing and left alone during it.
        if (gameObject.GetComponent<Animation>()["zhonggongji_3"].time < .15f)
        {
            GetComponent<FjAnimation>().zhuan();
        }

        // The speed is the product of two external factors and constants, e.g. both factors 1 give
        // 0.9 * 0.88 = 0.792. Either factor at 0 freezes the clip, and because movez below is
        // scaled by speed, the forward step drops to 0 with it.
        gameObject.GetComponent<Animation>()["zhonggongji_3"].speed = .9f * gameObject.GetComponent<FjAnimation>().bingdongtime * zhuangtai.shijianzanting * .88f;
        // Forward lunges are in three windows (0–0.12, 0.15–0.28, 0.55–0.7 s), with zero between
        // them. At 60 fps and speed 0.792 the middle window gives 0.0167 * 3 * 0.792 * 1.18 ≈
        // 0.047 per frame.
        if (gameObject.GetComponent<Animation>()["zhonggongji_3"].time > 0f && gameObject.GetComponent<Animation>()["zhonggongji_3"].time < .12f)
        {
            GetComponent<FjAnimation>().movez = Time.deltaTime * 1f * gameObject.GetComponent<Animation>()["zhonggongji_3"].speed *1.18f;
        }
        else if (gameObject.GetComponent<Animation>()["zhonggongji_3"].time > .15f && gameObject.GetComponent<Animation>()["zhonggongji_3"].time < .28f)
        {
            GetComponent<FjAnimation>().movez = Time.deltaTime * 3f * gameObject.GetComponent<Animation>()["zhonggongji_3"].speed * 1.18f;
        }
        else if (gameObject.GetComponent<Animation>()["zhonggongji_3"].time > .55f && gameObject.GetComponent<Animation>()["zhonggongji_3"].time < .7f)
        {
            GetComponent<FjAnimation>().movez = Time.deltaTime * 1f * gameObject.GetComponent<Animation>()["zhonggongji_3"].speed * 1.18f;
        }
        else
        {
            GetComponent<FjAnimation>().movez = 0f;
        }

        // "=-" is "= -": a constant downward step of 5 per second that, unlike movez, does not
        // scale with the clip speed.
        GetComponent<FjAnimation>().movey =- Time.deltaTime * 5f;

        // A larger fps.ccyanchi moves the hand-off earlier. The rest of this method still runs on
        // the frame the state changes, so collider and model writes below follow in that same
        // frame.
        if (gameObject.GetComponent<Animation>()["zhonggongji_3"].time > .45f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            state = Hero_Attack.attackzhong3;
            
        }

        // Hit window 0.2–0.4 s with an enlarged box of (2.24, 2.24, 5.6). Outside it the box is
        // disabled and put back to the resting size (1.8, 1, 1) that every handler in this class
        // uses.
        if (gameObject.GetComponent<Animation>()["zhonggongji_3"].time > .2f && gameObject.GetComponent<Animation>()["zhonggongji_3"].time < .4f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(2.8f, 2.8f, 7f) * .8f;
            
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
        }

        // The drawn weapon model is shown only while the clip time is strictly between 0 and 0.62
        // s; at time 0 the other model (wuqijianqiao_model) is shown instead.
        if (gameObject.GetComponent<Animation>()["zhonggongji_3"].time > 0f && gameObject.GetComponent<Animation>()["zhonggongji_3"].time < .62f)
        {
            wuqi_model.SetActive(true);
            wuqijianqiao_model.SetActive(false);
        }
        else
        {
            wuqi_model.SetActive(false);
            wuqijianqiao_model.SetActive(true);
        }
    }

    //重击3
    void attackzhong3()
    {
        // Last step of the heavy chain; it either ends the attack or moves on to the charged
        // follow-up, or switches to the spear attack below.
        gameObject.GetComponent<Animation>().CrossFade("zhonggongji_4", .2f);

        if (gameObject.GetComponent<Animation>()["zhonggongji_4"].time < .15f)
        {
            // Same turn window as attackzhong2: zhuan is called only before 0.15 s.
            GetComponent<FjAnimation>().zhuan();
        }

        // This clip ignores bingdongtime. For its first 0.18 s it runs slower: 0.58 * 0.9 * 0.88 ≈
        // 0.459 against 0.792 afterwards, with shijianzanting at 1. At exactly time 0 the else
        // branch applies, so the first frame runs at full rate.
        if (gameObject.GetComponent<Animation>()["zhonggongji_4"].time > 0f && gameObject.GetComponent<Animation>()["zhonggongji_4"].time < .18f)
        {
            gameObject.GetComponent<Animation>()["zhonggongji_4"].speed = .58f * zhuangtai.shijianzanting * .9f * .88f;
        }
        else
        {
            gameObject.GetComponent<Animation>()["zhonggongji_4"].speed = 1f * zhuangtai.shijianzanting * .9f * .88f;
        }

        if (gameObject.GetComponent<Animation>()["zhonggongji_4"].time > .15f && gameObject.GetComponent<Animation>()["zhonggongji_4"].time < .46f)
        {
            // One long lunge from 0.15 to 0.46 s; since movez scales by speed, it covers less
            // distance per frame while the slowed start overlaps it.
            GetComponent<FjAnimation>().movez = Time.deltaTime * 5.8f * gameObject.GetComponent<Animation>()["zhonggongji_4"].speed * 1.18f;
        }
        else
        {
            GetComponent<FjAnimation>().movez = 0f;
        }

        GetComponent<FjAnimation>().movey = -Time.deltaTime * 5f;
        // The end point is measured back from the clip length, e.g. a 2.0 s clip ends at 1.2 s
        // when ccyanchi is 0. Random.Range(0,10) with ints returns 0–9, so "< 5" is a 50% roll,
        // taken only when dis exceeds 4.5 and hard is 6, and drawn again on each frame this check
        // passes. Otherwise only FjAnimation's state is set to idle; this class's state is left as
        // it is.
        if (gameObject.GetComponent<Animation>()["zhonggongji_4"].time > gameObject.GetComponent<Animation>()["zhonggongji_4"].length - .8f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            if (gameObject.GetComponent<FjCaozuo>().dis > 4.5f && zhuangtai.hard == 6 && Random.Range(0,10) < 5)
            {
                state = Hero_Attack.dmzhongji2;
            }
            else
            {
                gameObject.GetComponent<FjAnimation>().state = FjAnimation.Hero_State.idle;
            }
            
        }

        // Weapon switch into the spear heavy attack: it needs huanwuqi set, a target, a
        // PersonAnimation_nan1 on that target in its hit state, and the clip past 0.5 s. It runs
        // after the end check, so on a frame where both pass, the state written here is the one
        // that stays.
        if(gameObject.GetComponent<FjCaozuo>().huanwuqi)
        {
            // Unity's implicit bool on target and on GetComponent's result means a missing or
            // destroyed target or component skips the switch rather than throwing.
            if (gameObject.GetComponent<FjAnimation>().target)
            {
                if (gameObject.GetComponent<FjAnimation>().target.GetComponent<PersonAnimation_nan1>())
                {
                    if (gameObject.GetComponent<FjAnimation>().target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.hit )
                    {
                        if (gameObject.GetComponent<Animation>()["zhonggongji_4"].time > .5f)
                        {
                            wuqi.GetComponent<BoxCollider>().enabled = false;
                            // zhonglei and wuqinum are both set to 2 so the spear branch is what
                            // FjCaozuo and handlers such as fangyu1 (which branches on wuqinum)
                            // see next.
                            gameObject.GetComponent<FjCaozuo>().zhonglei = 2;
                            wuqinum = 2;
                            state = Hero_Attack.qiang_attackzhong1;
                            // The spear clip's time is raised to 0.05 s when it is lower, so that
                            // attack starts slightly into its clip; a time already past 0.05 is
                            // kept.
                            if (gameObject.GetComponent<Animation>()["qiang_zhonggongji"].time < .05f)
                            {
                                gameObject.GetComponent<Animation>()["qiang_zhonggongji"].time = .05f;
                            }

                        }
                        
                    }
                }
            }
        }

        if (gameObject.GetComponent<Animation>()["zhonggongji_4"].time > .25f && gameObject.GetComponent<Animation>()["zhonggongji_4"].time < .45f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            // Hit window 0.25–0.45 s; the box is (2.3, 2.3, 6.6) * 1.18 ≈ (2.71, 2.71, 7.79).
            wuqi.GetComponent<BoxCollider>().size = new Vector3(2.3f, 2.3f, 6.6f) * 1.18f;
            
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
        }

        // The drawn model stays out until 1.05 s, longer than the hit window.
        if (gameObject.GetComponent<Animation>()["zhonggongji_4"].time > 0f && gameObject.GetComponent<Animation>()["zhonggongji_4"].time < 1.05f)
        {
            wuqi_model.SetActive(true);
            wuqijianqiao_model.SetActive(false);
        }
        else
        {
            wuqi_model.SetActive(false);
            wuqijianqiao_model.SetActive(true);
        }
    }

    //蓄力重击攻击
    void zuhe3_1()
    {
        // Charged multi-hit: the clip is played twice through before handing off to attackzhong3.
        gameObject.GetComponent<Animation>().CrossFade("zuhe3_1", .2f);

        // The turn window here is 0.5 s, longer than the 0.15 s of the plain heavy attacks.
        if (gameObject.GetComponent<Animation>()["zuhe3_1"].time < .5f)
        {
            GetComponent<FjAnimation>().zhuan();
        }

        // Speed 0.88 * 0.88 = 0.7744 when both external factors are 1.
        gameObject.GetComponent<Animation>()["zuhe3_1"].speed = .88f * gameObject.GetComponent<FjAnimation>().bingdongtime * zhuangtai.shijianzanting * .88f;
        if (gameObject.GetComponent<Animation>()["zuhe3_1"].time > 0f && gameObject.GetComponent<Animation>()["zuhe3_1"].time < .65f)
        {
            // A steady slow advance of 3 * 0.6 = 1.8 units per second of scaled clip time for the
            // first 0.65 s.
            GetComponent<FjAnimation>().movez = Time.deltaTime * 3f * .6f * gameObject.GetComponent<Animation>()["zuhe3_1"].speed * 1.18f;
        }
        else
        {
            GetComponent<FjAnimation>().movez = 0f;
        }

        GetComponent<FjAnimation>().movey = -Time.deltaTime * 5f;

        // zuhe3_1num counts passes. On the first pass past the threshold the clip is rewound to 0
        // and the counter set to 1; on the second the state moves to attackzhong3. This method
        // never sets it back to 0, so if it is already 1 on entry the clip plays only once.
        if (gameObject.GetComponent<Animation>()["zuhe3_1"].time > .7f - fps.ccyanchi)
        {
            if (zuhe3_1num == 0)
            {
                gameObject.GetComponent<Animation>()["zuhe3_1"].time = 0f;
                zuhe3_1num = 1;
            }
            else
            {
                wuqi.GetComponent<BoxCollider>().enabled = false;
                state = Hero_Attack.attackzhong3;
            }
        }

        // Four separate 0.1 s hit windows, so one pass can land up to four hits and the double
        // pass up to eight. The gaps where the box is off are what let a target be hit again.
        if ((gameObject.GetComponent<Animation>()["zuhe3_1"].time > .05f && gameObject.GetComponent<Animation>()["zuhe3_1"].time < .15f) ||
             (gameObject.GetComponent<Animation>()["zuhe3_1"].time > .25f && gameObject.GetComponent<Animation>()["zuhe3_1"].time < .35f)  ||
             (gameObject.GetComponent<Animation>()["zuhe3_1"].time > .40f && gameObject.GetComponent<Animation>()["zuhe3_1"].time < .50f) ||
             (gameObject.GetComponent<Animation>()["zuhe3_1"].time > .58f && gameObject.GetComponent<Animation>()["zuhe3_1"].time < .68f))
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(2.42f, 2.42f, 4.18f);

        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
        }

        // The 1.65 s limit is past the 0.7 s hand-off, so during this state the drawn model is
        // shown on every frame after time 0.
        if (gameObject.GetComponent<Animation>()["zuhe3_1"].time > 0f && gameObject.GetComponent<Animation>()["zuhe3_1"].time < 1.65f)
        {
            wuqi_model.SetActive(true);
            wuqijianqiao_model.SetActive(false);
        }
        else
        {
            wuqi_model.SetActive(false);
            wuqijianqiao_model.SetActive(true);
        }
    }

    //重击4
    void zuhe4_2()
    {
        // Rising combo step that lifts the character before the air heavy attack.
        gameObject.GetComponent<Animation>().CrossFade("zuhe4_2",.2f);

        if (gameObject.GetComponent<Animation>()["zuhe4_2"].time < .15f)
        {
            GetComponent<FjAnimation>().zhuan();
        }

        // Speed 0.96 * 0.88 = 0.8448 with both factors at 1.
        gameObject.GetComponent<Animation>()["zuhe4_2"].speed = .96f * gameObject.GetComponent<FjAnimation>().bingdongtime * zhuangtai.shijianzanting * .88f;
        // Here movey is positive, a rise. At 60 fps and speed 0.8448, the first window gives
        // 0.0167 * 5 * 0.8448 * 1.88 * 1.18 ≈ 0.157 up per frame, and the 0.3–0.7 s window about
        // 0.3 of that.
        if (gameObject.GetComponent<Animation>()["zuhe4_2"].time > .15f && gameObject.GetComponent<Animation>()["zuhe4_2"].time < .3f)
        {
            GetComponent<FjAnimation>().movez = Time.deltaTime *5.5f * 1.2f * gameObject.GetComponent<Animation>()["zuhe4_2"].speed;
            GetComponent<FjAnimation>().movey = Time.deltaTime * 5f * gameObject.GetComponent<Animation>()["zuhe4_2"].speed * 1.88f * 1.18f;
        }
        else if (gameObject.GetComponent<Animation>()["zuhe4_2"].time > .3f && gameObject.GetComponent<Animation>()["zuhe4_2"].time < .7f)
        {
            GetComponent<FjAnimation>().movez = Time.deltaTime * 2.5f * 1.2f * gameObject.GetComponent<Animation>()["zuhe4_2"].speed;
            GetComponent<FjAnimation>().movey = Time.deltaTime * 1.5f* gameObject.GetComponent<Animation>()["zuhe4_2"].speed * 1.88f * 1.18f;
        }
        else
        {
            // This branch covers both before 0.15 s and after 0.7 s: a small forward step and
            // movey of exactly 0, so there is no downward pull here, unlike the other handlers.
            GetComponent<FjAnimation>().movez = Time.deltaTime * 2.5f * gameObject.GetComponent<Animation>()["zuhe4_2"].speed;
            GetComponent<FjAnimation>().movey = -Time.deltaTime * 0f * gameObject.GetComponent<Animation>()["zuhe4_2"].speed;
        }

        // The hand-off to kongzhongji comes right at the end of the rise, so the air attack starts
        // from the height gained.
        if (gameObject.GetComponent<Animation>()["zuhe4_2"].time > .7f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            state = Hero_Attack.kongzhongji;
        }

        // Two hit windows, 0.2–0.35 s and 0.52–0.65 s; the box is (3.5, 3, 5.5) * 0.88 = (3.08,
        // 2.64, 4.84).
        if ((gameObject.GetComponent<Animation>()["zuhe4_2"].time > .2f && gameObject.GetComponent<Animation>()["zuhe4_2"].time < .35f) ||
             (gameObject.GetComponent<Animation>()["zuhe4_2"].time > .52f && gameObject.GetComponent<Animation>()["zuhe4_2"].time < .65f))
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(3.5f, 3f, 5.5f) * .88f;
            
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
        }

        if (gameObject.GetComponent<Animation>()["zuhe4_2"].time > 0f && gameObject.GetComponent<Animation>()["zuhe4_2"].time < 1.05f)
        {
            wuqi_model.SetActive(true);
            wuqijianqiao_model.SetActive(false);
        }
        else
        {
            wuqi_model.SetActive(false);
            wuqijianqiao_model.SetActive(true);
        }
    }

    //空中重击
    void kongzhongji()
    {
        // Air heavy attack: a short hang, then a fast forward-and-down dive, then landing.
        gameObject.GetComponent<Animation>().CrossFade("kongzhongZgongji", .2f);

        if (gameObject.GetComponent<Animation>()["kongzhongZgongji"].time < .2f)
        {
            GetComponent<FjAnimation>().zhuan();
        }

        // No 0.88 factor here, so the speed is just bingdongtime * shijianzanting.
        gameObject.GetComponent<Animation>()["kongzhongZgongji"].speed = 1f * gameObject.GetComponent<FjAnimation>().bingdongtime * zhuangtai.shijianzanting;
        // Dive window 0.3–0.5 s. At 60 fps and speed 1 the forward step is 0.0167 * 20.5 * 1.58 ≈
        // 0.54 per frame, with 15.8 per second downward.
        if (gameObject.GetComponent<Animation>()["kongzhongZgongji"].time > .3f && gameObject.GetComponent<Animation>()["kongzhongZgongji"].time < .5f)

        {
            GetComponent<FjAnimation>().movez = Time.deltaTime * 20.5f * gameObject.GetComponent<Animation>()["kongzhongZgongji"].speed * 1.58f; ;
            GetComponent<FjAnimation>().movey = -Time.deltaTime * 15.8f* gameObject.GetComponent<Animation>()["kongzhongZgongji"].speed; 
        }
        else if (gameObject.GetComponent<Animation>()["kongzhongZgongji"].time > .5f && gameObject.GetComponent<Animation>()["kongzhongZgongji"].time < .65f)
        {
            // From 0.5 to 0.65 s the drop speeds up to 20 per second while the forward step
            // shrinks to 7.5 * 1.58.
            GetComponent<FjAnimation>().movey = -Time.deltaTime * 20f * gameObject.GetComponent<Animation>()["kongzhongZgongji"].speed;
            GetComponent<FjAnimation>().movez = Time.deltaTime * 7.5f* gameObject.GetComponent<Animation>()["kongzhongZgongji"].speed * 1.58f;
        }
        else
        {
            GetComponent<FjAnimation>().movez = 0f;
            // Outside the dive, before 0.3 s, a slow 1.8 per second sink holds the character near
            // the height zuhe4_2 reached; after 0.65 s the usual 5 per second fall applies.
            if (gameObject.GetComponent<Animation>()["kongzhongZgongji"].time < .3f)
            {
                GetComponent<FjAnimation>().movey = -Time.deltaTime * 1.8f * gameObject.GetComponent<Animation>()["kongzhongZgongji"].speed;

            }
            else
            {
                GetComponent<FjAnimation>().movey = -Time.deltaTime * 5f* gameObject.GetComponent<Animation>()["kongzhongZgongji"].speed;

            }
        }

        // Ends by setting FjAnimation to idle at 0.8 s before the clip end; this class's state is
        // not changed here.
        if (gameObject.GetComponent<Animation>()["kongzhongZgongji"].time > gameObject.GetComponent<Animation>()["kongzhongZgongji"].length  - .8f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<FjAnimation>().state = FjAnimation.Hero_State.idle;
        }

        // The hit window equals the 0.3–0.5 s dive window; the box is (3, 3, 4.3) * 1.518 ≈ (4.55,
        // 4.55, 6.53).
        if (gameObject.GetComponent<Animation>()["kongzhongZgongji"].time > .3f && gameObject.GetComponent<Animation>()["kongzhongZgongji"].time < .5f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(3f, 3f, 4.3f)*1.518f;
            
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
        }

        // Unlike the other handlers, the drawn model only appears from 0.3 s, when the dive
        // starts.
        if (gameObject.GetComponent<Animation>()["kongzhongZgongji"].time > .3f && gameObject.GetComponent<Animation>()["kongzhongZgongji"].time < 1.2f)
        {
            wuqi_model.SetActive(true);
            wuqijianqiao_model.SetActive(false);
        }
        else
        {
            wuqi_model.SetActive(false);
            wuqijianqiao_model.SetActive(true);
        }
    }

    //蓄力重击2
    void dmzhongji2()
    {
        // Wind-up before the charged strike, with no turning and no forward movement.
        gameObject.GetComponent<Animation>().CrossFade("jian_xulinew", .2f);


        // Speed 0.8 * bingdongtime * shijianzanting, with no 0.88 factor.
        gameObject.GetComponent<Animation>()["jian_xulinew"].speed = .8f * gameObject.GetComponent<FjAnimation>().bingdongtime * zhuangtai.shijianzanting;
        GetComponent<FjAnimation>().movey = -Time.deltaTime * 5f;
        GetComponent<FjAnimation>().movez = 0f;


        // Just before the clip ends (0.1 s plus ccyanchi) the state moves on and xuligongji_01 is
        // set to 0.4 s, so dmzhongji3 starts partway in. Its first hit window (0.15–0.25 s) is
        // skipped and the second is entered at 0.4 s with only 0.05 s left.
        if (gameObject.GetComponent<Animation>()["jian_xulinew"].time > gameObject.GetComponent<Animation>()["jian_xulinew"].length - .1f - fps.ccyanchi)
        {
            state = Hero_Attack.dmzhongji3;
            gameObject.GetComponent<Animation>()["xuligongji_01"].time = .4f;
            wuqi.GetComponent<BoxCollider>().enabled = false;
        }

        // The weapon stays on the wuqijianqiao_model for the whole wind-up.
        wuqi_model.SetActive(false);
        wuqijianqiao_model.SetActive(true);
    }

    //蓄力重击3
    void dmzhongji3()
    {
        gameObject.GetComponent<Animation>().CrossFade("xuligongji_01", .2f);

        // A 1 s turn window, still active when entered at 0.4 s from dmzhongji2.
        if (gameObject.GetComponent<Animation>()["xuligongji_01"].time < 1f)
        {
            GetComponent<FjAnimation>().zhuan();
        }

        // This clip ignores bingdongtime: 0.88 * 0.88 = 0.7744 times shijianzanting.
        gameObject.GetComponent<Animation>()["xuligongji_01"].speed = .88f * zhuangtai.shijianzanting * .88f;
        if (gameObject.GetComponent<Animation>()["xuligongji_01"].time > .1f && gameObject.GetComponent<Animation>()["xuligongji_01"].time < 1.55f)
        {
            // Forward factor 5 * 1.5 * 1.18 = 8.85, scaled by speed and deltaTime, from 0.1 s to
            // 1.55 s.
            GetComponent<FjAnimation>().movez = Time.deltaTime * 5f * gameObject.GetComponent<Animation>()["xuligongji_01"].speed * 1.5f * 1.18f;
        }
        else
        {
            GetComponent<FjAnimation>().movez = 0f;
        }

        GetComponent<FjAnimation>().movey = -Time.deltaTime * 5f;

        // Ends 0.88 s plus ccyanchi before the clip end by setting FjAnimation to idle.
        if (gameObject.GetComponent<Animation>()["xuligongji_01"].time > gameObject.GetComponent<Animation>()["xuligongji_01"].length  - .88f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<FjAnimation>().state = FjAnimation.Hero_State.idle;
        }

        // Six short hit windows of the flurry, each with a 4 * 4 * 4 box; the box is off in the
        // gaps between them so separate hits can land.
        if ((gameObject.GetComponent<Animation>()["xuligongji_01"].time > .15f && gameObject.GetComponent<Animation>()["xuligongji_01"].time < .25f) ||
           (gameObject.GetComponent<Animation>()["xuligongji_01"].time > .35f && gameObject.GetComponent<Animation>()["xuligongji_01"].time < .45f) ||
           (gameObject.GetComponent<Animation>()["xuligongji_01"].time > .55f && gameObject.GetComponent<Animation>()["xuligongji_01"].time < .65f) ||
           (gameObject.GetComponent<Animation>()["xuligongji_01"].time > .75f && gameObject.GetComponent<Animation>()["xuligongji_01"].time < .85f) ||
           (gameObject.GetComponent<Animation>()["xuligongji_01"].time > .95f && gameObject.GetComponent<Animation>()["xuligongji_01"].time < 1.05f) ||
           (gameObject.GetComponent<Animation>()["xuligongji_01"].time > 1.15f && gameObject.GetComponent<Animation>()["xuligongji_01"].time < 1.30f))
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(2f, 2f, 2f) * 2f;
            
        }
        else if (gameObject.GetComponent<Animation>()["xuligongji_01"].time > 1.40f  && gameObject.GetComponent<Animation>()["xuligongji_01"].time < 1.52f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(2.2f, 2.2f, 2.6f) * 2f;

        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
        }

        // Same spear switch as in attackzhong3, but only after 1.55 s, after the last hit window
        // and the forward movement.
        if (gameObject.GetComponent<FjCaozuo>().huanwuqi)
        {
            if (gameObject.GetComponent<FjAnimation>().target)
            {
                if (gameObject.GetComponent<FjAnimation>().target.GetComponent<PersonAnimation_nan1>())
                {
                    if (gameObject.GetComponent<FjAnimation>().target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.hit )
                    {
                        if (gameObject.GetComponent<Animation>()["xuligongji_01"].time > 1.55f)
                        {
                            wuqi.GetComponent<BoxCollider>().enabled = false;
                            gameObject.GetComponent<FjCaozuo>().zhonglei = 2;
                            wuqinum = 2;
                            state = Hero_Attack.qiang_attackzhong1;
                            if (gameObject.GetComponent<Animation>()["qiang_zhonggongji"].time < .05f)
                            {
                                gameObject.GetComponent<Animation>()["qiang_zhonggongji"].time = .05f;
                            }

                        }

                    }
                }
            }
        }

        // The drawn model stays out until 2.25 s.
        if (gameObject.GetComponent<Animation>()["xuligongji_01"].time > 0f && gameObject.GetComponent<Animation>()["xuligongji_01"].time < 2.25f)
        {
            wuqi_model.SetActive(true);
            wuqijianqiao_model.SetActive(false);
        }
        else
        {
            wuqi_model.SetActive(false);
            wuqijianqiao_model.SetActive(true);
        }
    }


    //防御1
    void fangyu1()
    {
        // Guard start, branched on wuqinum: 1, 2 and 5 each have a clip and a model setup. Any
        // other value leaves this method doing nothing, with no clip, movement or state change.
        if (wuqinum == 1)
        {
            gameObject.GetComponent<Animation>().CrossFade("fangyu_start", .2f);
            // zhuan is called on every frame of the guard start, not only in an early window.
            GetComponent<FjAnimation>().zhuan();

            gameObject.GetComponent<Animation>()["fangyu_start"].speed = 1f * gameObject.GetComponent<FjAnimation>().bingdongtime * zhuangtai.shijianzanting;
            GetComponent<FjAnimation>().movez = 0f;
            GetComponent<FjAnimation>().movey = -Time.deltaTime * 5f;

            // Moves to fangyu2 0.1 s plus ccyanchi before fangyu_start ends.
            if (gameObject.GetComponent<Animation>()["fangyu_start"].time > gameObject.GetComponent<Animation>()["fangyu_start"].length - .1f - fps.ccyanchi)
            {
                wuqi.GetComponent<BoxCollider>().enabled = false;
                state = Hero_Attack.fangyu2;
            }

            // The collider is forced off and back to resting size on every frame, so no hitbox can
            // stay on from an interrupted attack.
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);

            wuqi_model.SetActive(false);
            wuqijianqiao_model.SetActive(true);
        }
        else if (wuqinum == 2)
        {
            // The spear branch plays the guard loop clip directly and leaves after 0.2 s minus
            // ccyanchi instead of waiting for a clip end.
            gameObject.GetComponent<Animation>().CrossFade("qiangfangyu_xunhuan", .2f);
            GetComponent<FjAnimation>().zhuan();

            gameObject.GetComponent<Animation>()["qiangfangyu_xunhuan"].speed = 1f * gameObject.GetComponent<FjAnimation>().bingdongtime * zhuangtai.shijianzanting;
            GetComponent<FjAnimation>().movez = 0f;
            GetComponent<FjAnimation>().movey = -Time.deltaTime * 5f;

            if (gameObject.GetComponent<Animation>()["qiangfangyu_xunhuan"].time > .2f - fps.ccyanchi)
            {
                wuqi.GetComponent<BoxCollider>().enabled = false;
                state = Hero_Attack.fangyu2;
            }

            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);

            // The weapon models for this branch belong to the PersonAttack_nan1 component on this
            // object; the spear model is shown and its other model hidden.
            gameObject.GetComponent<PersonAttack_nan1>().wuqiqiang_model.SetActive(true);
            gameObject.GetComponent<PersonAttack_nan1>().wuqiqianghb_model.SetActive(false);
        }
        else if (wuqinum == 5)
        {
            // shuangchiqiehuan is set to 2 on every frame this branch runs.
            shuangchiqiehuan = 2;
            gameObject.GetComponent<Animation>().CrossFade("shuangchi_fangyu_start", .2f);
            GetComponent<FjAnimation>().zhuan();

            gameObject.GetComponent<Animation>()["shuangchi_fangyu_start"].speed = 1f * gameObject.GetComponent<FjAnimation>().bingdongtime * zhuangtai.shijianzanting;
            GetComponent<FjAnimation>().movez = 0f;
            GetComponent<FjAnimation>().movey = -Time.deltaTime * 5f;

            // As with wuqinum 1, the hand-off is 0.1 s plus ccyanchi before the start clip ends.
            if (gameObject.GetComponent<Animation>()["shuangchi_fangyu_start"].time > gameObject.GetComponent<Animation>()["shuangchi_fangyu_start"].length - .1f - fps.ccyanchi)
            {
                wuqi.GetComponent<BoxCollider>().enabled = false;
                state = Hero_Attack.fangyu2;
            }

            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);


            // Only the wuqishuangchizhong_model is shown; the other four models in this group are
            // hidden.
            gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchizhong_model.SetActive(true);
            gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchizhonghb_model.SetActive(false);
            gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchiqing_model1.SetActive(false);
            gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchiqing_model2.SetActive(false);
            gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchiqinghb_model.SetActive(false);
        }
    }
}
