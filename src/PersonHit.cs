/*
 * Drives a character's reactions to incoming blows. Trigger contacts with named enemy body parts,
 * projectiles or hazards choose a reaction: a light or heavy hit, a block, or death. A state
 * machine then runs once per physics step: it plays the matching legacy Animation clip, writes
 * push-back and drop values into the sibling PersonAnimation's movez and movey, and hands control
 * back when the clip nears its end. OnTriggerEnter picks the reaction through the public Person*
 * entry methods, and those also switch PersonAnimation to its hit state; AttackUpdate dispatches
 * only while that hit state lasts. Key and mouse presses are caught in Update and consumed in the
 * next FixedUpdate, which lets a block become a counter or a heavy hit be cut short.
 */
using System;
using UnityEngine;
using DG.Tweening;

/// <summary>
/// Reads PersonAnimation, PersonAttack, Animation and CharacterController from its own GameObject
/// with GetComponent on every use, and CameraShake from Camera.main, so each must be present or the
/// access throws a NullReferenceException.
/// </summary>
public class PersonHit : MonoBehaviour
{
    /// <summary>
    /// One value per reaction; each value except hit0 has a handler in AttackUpdate, and hit0 is
    /// the resting value that the default branch ignores.
    /// </summary>
    public enum Hero_Hit
    {
        hit0,
        hit1,
        hit2,
        hit2_1,
        hit3,
        hit4,
        die,
        die1,
        putongfangyu,
        zhongjifangyu
    }

    /// <summary>
    /// Current reaction, written by the Person* entry methods and by each handler when its clip
    /// ends or is cut short.
    /// </summary>
    public PersonHit.Hero_Hit state;
    /// <summary>
    /// Push-back strength for the current reaction, set in OnTriggerEnter per attack kind (2 for
    /// light blows, up to 22 for a blocked heavy one) and scaled by Time.deltaTime and a per-phase
    /// factor in the handlers.
    /// </summary>
    float z;
    float y = 1;
    Transform target_ren;
    /// <summary>
    /// Cooldown length in seconds; OnTriggerEnter resets it per blow, usually to 0.3 or 0.5, before
    /// FixedUpdate counts tm up to it.
    /// </summary>
    float mintime = 0.3f;
    /// <summary>
    /// Seconds since the last accepted blow; it stops growing once it passes mintime.
    /// </summary>
    float tm;
    /// <summary>
    /// True once tm has passed mintime; most contact branches require it and clear it, so only one
    /// blow lands per cooldown window.
    /// </summary>
    bool tmpd;
    /// <summary>
    /// Both flags are set in Update on the press itself and cleared in FixedUpdate right after
    /// AttackUpdate has read them.
    /// </summary>
    bool qishenanjian;//起身按键
    bool fanjianjian;//反击按键
    public bool qianhoupd;
    float luodilianzhao = 0.35f;
    public GameObject texiao1, texiao2;
    public GameObject xueji1,xueji2,xueji3, texiao_fangyu1;
    /// <summary>
    /// Scratch rotation reused by dajitexiao for each spawned effect.
    /// </summary>
    Quaternion cc;

    void Start()
    {
        // hit0 keeps AttackUpdate idle until a blow selects a reaction.
        state = PersonHit.Hero_Hit.hit0;
    }

    void FixedUpdate()
    {
        // AttackUpdate runs before the input flags are cleared, so a press from the last rendered
        // frame is seen by exactly one physics step.
        AttackUpdate();
        // Without this reset a single press would keep triggering the get-up escape or the counter
        // on every later step.
        qishenanjian = false;
        fanjianjian = false;
        // Time.deltaTime inside FixedUpdate is the fixed step; with a 0.02 s step and mintime 0.5,
        // tm passes 0.5 after about 26 steps, and only then does tmpd turn true again.
        if (tm > mintime)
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
        // Input edges are read here because GetKeyDown and GetMouseButtonDown are reliable only in
        // Update; FixedUpdate may run zero or several times per frame.
        if (Input.GetKeyDown(KeyCode.LeftShift))
        {
            qishenanjian = true;
        }
        if (Input.GetMouseButtonDown(0))
        {
            fanjianjian = true;
        }
    }

    private void AttackUpdate()
    {
        // The handlers run only while PersonAnimation is in its hit state; once a handler sets
        // idle or attack, this state value stays as it is but is no longer acted on.
        if (base.gameObject.GetComponent<PersonAnimation>().state == PersonAnimation.Hero_State.hit)
        {
            switch (state)
            {
                case PersonHit.Hero_Hit.hit1:
                    this.hit1();
                    return;
                case PersonHit.Hero_Hit.hit2:
                    this.hit2();
                    return;
                case PersonHit.Hero_Hit.hit2_1:
                    this.hit2_1();
                    return;
                case PersonHit.Hero_Hit.hit3:
                    this.hit3();
                    return;
                case PersonHit.Hero_Hit.hit4:
                    this.hit4();
                    return;
                case PersonHit.Hero_Hit.die:
                    this.die();
                    return;
                case PersonHit.Hero_Hit.die1:
                    this.die1();
                    return;
                case PersonHit.Hero_Hit.putongfangyu:
                    ptfangyu();
                    break;
                case PersonHit.Hero_Hit.zhongjifangyu:
                    zjfangyu();
                    break;
                // hit0 falls here and does nothing; the break and return branches above end the
                // method the same way.
                default:
                    return;
            }
        }
    }

    void hit1()
    {
        // Play is called every step, and calling Play on a clip that is already playing does not
        // rewind it, so the clip keeps running; Personhit1 rewinds it by hand when a new blow
        // lands during it.
        base.gameObject.GetComponent<Animation>().Play("dimianshouji");
        base.gameObject.GetComponent<Animation>()["dimianshouji"].speed = 1.5f;

        // During the first 0.2 s of clip time the two static lianjicc counters are zeroed on every
        // step.
        if (base.gameObject.GetComponent<Animation>()["dimianshouji"].time < 0.2f)
        {
            lianjicc.lianji = 0;
            lianjicc.lianjidjs = 0;
        }
        // A small constant downward movey is kept for the whole clip.
        base.GetComponent<PersonAnimation>().movey = -Time.deltaTime * 5;
        // Push-back fades in phases of clip time: factor 3 up to 0.4 s, 1 up to 0.8 s, 0.5 up to
        // 1.6 s, then zero. With z = 2 and a 0.02 s step, movez is -0.12 in the first phase. The
        // strict comparisons send exact boundary times such as 0.4 to the zero branch.
        if (base.gameObject.GetComponent<Animation>()["dimianshouji"].time > 0 && base.gameObject.GetComponent<Animation>()["dimianshouji"].time < 0.4f)
        {
            base.GetComponent<PersonAnimation>().movez = -Time.deltaTime * z * 3;
        }
        else if (base.gameObject.GetComponent<Animation>()["dimianshouji"].time > 0.4f && base.gameObject.GetComponent<Animation>()["dimianshouji"].time < 0.8f)
        {
            base.GetComponent<PersonAnimation>().movez = -Time.deltaTime * z;
        }
        else if (base.gameObject.GetComponent<Animation>()["dimianshouji"].time > 0.8f && base.gameObject.GetComponent<Animation>()["dimianshouji"].time < 1.6f)
        {
            base.GetComponent<PersonAnimation>().movez = -Time.deltaTime * z * 0.5f;
        }
        else
        {
            base.GetComponent<PersonAnimation>().movez = 0;
        }
        // The reaction ends 0.1 s plus fps.ccyanchi before the clip's length, and control returns
        // to PersonAnimation as idle.
        if (base.gameObject.GetComponent<Animation>()["dimianshouji"].time > base.gameObject.GetComponent<Animation>()["dimianshouji"].length -0.1f- fps.ccyanchi)
        {
            state = PersonHit.Hero_Hit.hit0;
            base.gameObject.GetComponent<PersonAnimation>().state = PersonAnimation.Hero_State.idle;
        }
    }

    void hit2()
    {
        // Speed is not set before the phase checks, so on each step the clip runs at whatever
        // speed the phase branch below last gave it.
        base.gameObject.GetComponent<Animation>().Play("kongzhongshouzhongji");
        // Within the first 0.2 s the LeftShift escape below cannot fire, because this branch wins.
        if (base.gameObject.GetComponent<Animation>()["kongzhongshouzhongji"].time < 0.2f)
        {
            lianjicc.lianji = 0;
            lianjicc.lianjidjs = 0;
        }
        else if (qishenanjian)
        {
            // A LeftShift press after 0.2 s ends the reaction and puts PersonAttack into
            // daodimiss, which OnTriggerEnter treats as immune.
            state = PersonHit.Hero_Hit.hit0;
            base.gameObject.GetComponent<PersonAnimation>().state = PersonAnimation.Hero_State.attack;
            base.gameObject.GetComponent<PersonAttack>().state = PersonAttack.Hero_Attack.daodimiss;
        }
        // Phases of clip time: up to 0.15 s the clip runs at 1.2 speed with no vertical motion,
        // then movey drops by factors 198, 158 and 108 per second in three bands while movez
        // varies. With a 0.02 s step the first drop band gives movey = -3.96.
        if (base.gameObject.GetComponent<Animation>()["kongzhongshouzhongji"].time > 0 && base.gameObject.GetComponent<Animation>()["kongzhongshouzhongji"].time < 0.15f)
        {
            base.gameObject.GetComponent<Animation>()["kongzhongshouzhongji"].speed = 1.2f;
            base.GetComponent<PersonAnimation>().movey = 0;
            base.GetComponent<PersonAnimation>().movez = -Time.deltaTime * z;
        }
        else if (base.gameObject.GetComponent<Animation>()["kongzhongshouzhongji"].time > 0.15f && base.gameObject.GetComponent<Animation>()["kongzhongshouzhongji"].time < 0.25f)
        {
            base.gameObject.GetComponent<Animation>()["kongzhongshouzhongji"].speed = 1f;
            base.GetComponent<PersonAnimation>().movey = -Time.deltaTime * 198;
            base.GetComponent<PersonAnimation>().movez = -Time.deltaTime * z * 0.5f;
        }
        else if (base.gameObject.GetComponent<Animation>()["kongzhongshouzhongji"].time > 0.25f && base.gameObject.GetComponent<Animation>()["kongzhongshouzhongji"].time < 0.35f)
        {
            base.gameObject.GetComponent<Animation>()["kongzhongshouzhongji"].speed = 1f;
            base.GetComponent<PersonAnimation>().movey = -Time.deltaTime * 158;
            base.GetComponent<PersonAnimation>().movez = -Time.deltaTime * z;
        }
        else if (base.gameObject.GetComponent<Animation>()["kongzhongshouzhongji"].time > 0.35f && base.gameObject.GetComponent<Animation>()["kongzhongshouzhongji"].time < 0.40f)
        {
            base.gameObject.GetComponent<Animation>()["kongzhongshouzhongji"].speed = 1f;
            base.GetComponent<PersonAnimation>().movey = -Time.deltaTime * 108;
            base.GetComponent<PersonAnimation>().movez = -Time.deltaTime * z * 1.5f;
        }
        else
        {
            base.GetComponent<PersonAnimation>().movey = 0;
            base.GetComponent<PersonAnimation>().movez = 0;
        }
        // A finished heavy hit chains into the hit2_1 get-up clip instead of going straight to
        // idle.
        if (base.gameObject.GetComponent<Animation>()["kongzhongshouzhongji"].time > base.gameObject.GetComponent<Animation>()["kongzhongshouzhongji"].length -0.1f - fps.ccyanchi)
        {
            state = PersonHit.Hero_Hit.hit2_1;
        }
    }

    void hit2_1()
    {
        // Get-up clip with all motion zeroed; it is reached from hit2 and hit3 and ends in idle.
        base.gameObject.GetComponent<Animation>().Play("shouzhongjiqishen_1");
        base.gameObject.GetComponent<Animation>()["shouzhongjiqishen_1"].speed = 1.2f;
        base.GetComponent<PersonAnimation>().movez = 0;
        base.GetComponent<PersonAnimation>().movey = 0;
        if (base.gameObject.GetComponent<Animation>()["shouzhongjiqishen_1"].time > base.gameObject.GetComponent<Animation>()["shouzhongjiqishen_1"].length - 0.1f - fps.ccyanchi)
        {
            state = PersonHit.Hero_Hit.hit0;
            base.gameObject.GetComponent<PersonAnimation>().state = PersonAnimation.Hero_State.idle;
        }
    }

    void hit3()
    {
        base.gameObject.GetComponent<Animation>().Play("dimianshouzhongji");
        base.gameObject.GetComponent<Animation>()["dimianshouzhongji"].speed = 1.2f;

        // Same counter reset and LeftShift escape as hit2, but the escape returns at once, so no
        // movement values are written on that step.
        if (base.gameObject.GetComponent<Animation>()["dimianshouzhongji"].time < 0.2f)
        {
            lianjicc.lianji = 0;
            lianjicc.lianjidjs = 0;
        }
        else if (qishenanjian)
        {
            state = PersonHit.Hero_Hit.hit0;
            base.gameObject.GetComponent<PersonAnimation>().state = PersonAnimation.Hero_State.attack;
            base.gameObject.GetComponent<PersonAttack>().state = PersonAttack.Hero_Attack.daodimiss;
            return;
        }

        base.GetComponent<PersonAnimation>().movey = -Time.deltaTime * 5;
        // Push-back factor 1 up to 0.15 s, 0.5 up to 0.3 s, then 0.25 until the clip ends. The
        // else branch is taken only at a time of exactly 0, 0.15 or 0.3, and there it zeroes both
        // axes.
        if (base.gameObject.GetComponent<Animation>()["dimianshouzhongji"].time > 0 && base.gameObject.GetComponent<Animation>()["dimianshouzhongji"].time < 0.15f)
        {
            base.GetComponent<PersonAnimation>().movez = -Time.deltaTime * z * 1f;
        }
        else if (base.gameObject.GetComponent<Animation>()["dimianshouzhongji"].time > 0.15f && base.gameObject.GetComponent<Animation>()["dimianshouzhongji"].time < 0.3f)
        {
            base.GetComponent<PersonAnimation>().movez = -Time.deltaTime * z * 0.5f;
        }
        else if (base.gameObject.GetComponent<Animation>()["dimianshouzhongji"].time > 0.3f)
        {
            base.GetComponent<PersonAnimation>().movez = -Time.deltaTime * z * 0.25f;
        }
        else
        {
            base.GetComponent<PersonAnimation>().movey = 0;
            base.GetComponent<PersonAnimation>().movez = 0;
        }
        // Like hit2, the end of this clip leads into the hit2_1 get-up.
        if (base.gameObject.GetComponent<Animation>()["dimianshouzhongji"].time > base.gameObject.GetComponent<Animation>()["dimianshouzhongji"].length - 0.1f - fps.ccyanchi)
        {
            state = PersonHit.Hero_Hit.hit2_1;
        }
    }

    void hit4()
    {
        // Reaction chosen when the character is not grounded: push-back factor 3 for the first 0.4
        // s, then none, and idle at the clip's end.
        base.gameObject.GetComponent<Animation>().Play("kongzhongshouji");
        base.gameObject.GetComponent<Animation>()["kongzhongshouji"].speed = 1.5f;

        if (base.gameObject.GetComponent<Animation>()["kongzhongshouji"].time < 0.2f)
        {
            lianjicc.lianji = 0;
            lianjicc.lianjidjs = 0;
        }
        base.GetComponent<PersonAnimation>().movey = -Time.deltaTime * 5;
        if (base.gameObject.GetComponent<Animation>()["kongzhongshouji"].time > 0 && base.gameObject.GetComponent<Animation>()["kongzhongshouji"].time < 0.4f)
        {
            base.GetComponent<PersonAnimation>().movez = -Time.deltaTime * z * 3;
        }
        else
        {
            base.GetComponent<PersonAnimation>().movez = 0;
        }
        if (base.gameObject.GetComponent<Animation>()["kongzhongshouji"].time > base.gameObject.GetComponent<Animation>()["kongzhongshouji"].length - 0.1f - fps.ccyanchi)
        {
            state = PersonHit.Hero_Hit.hit0;
            base.GetComponent<PersonAnimation>().state = PersonAnimation.Hero_State.idle;
        }
    }

    void die()
    {
        // CrossFade blends into the clip over 0.2 s instead of cutting to it as the other handlers
        // do.
        base.gameObject.GetComponent<Animation>().CrossFade("siwang_1", 0.2f);

        if (base.gameObject.GetComponent<Animation>()["siwang_1"].time < 0.2f)
        {
            // During the first 0.2 s of clip time PersonAnimation.zhuan() is called on every step,
            // together with the counter reset.
            GetComponent<PersonAnimation>().zhuan();
            lianjicc.lianji = 0;
            lianjicc.lianjidjs = 0;
        }

        base.GetComponent<PersonAnimation>().movey = -Time.deltaTime * 5;
        if (base.gameObject.GetComponent<Animation>()["siwang_1"].time > 0 && base.gameObject.GetComponent<Animation>()["siwang_1"].time < 0.4f)
        {
            // Both branches yield a movez of zero, since z is multiplied by 0.
            base.GetComponent<PersonAnimation>().movez = -Time.deltaTime * z * 0;
        }
        else
        {
            base.GetComponent<PersonAnimation>().movez = 0;
        }
        // Over the last 0.2 s of the clip, speed 0.0001 all but freezes the pose. The exit check
        // below needs 0.1 - fps.ccyanchi more seconds of clip time, and at that speed each 0.1 s
        // of clip time takes about 1000 s of real time.
        if (base.gameObject.GetComponent<Animation>()["siwang_1"].time > base.gameObject.GetComponent<Animation>()["siwang_1"].length - 0.2f)
        {
            base.gameObject.GetComponent<Animation>()["siwang_1"].speed = 0.0001f;
        }
        else
        {
            base.gameObject.GetComponent<Animation>()["siwang_1"].speed = 1.1f;
        }
        if (base.gameObject.GetComponent<Animation>()["siwang_1"].time > base.gameObject.GetComponent<Animation>()["siwang_1"].length - 0.1f - fps.ccyanchi)
        {
            state = PersonHit.Hero_Hit.hit0;
            base.gameObject.GetComponent<PersonAnimation>().state = PersonAnimation.Hero_State.idle;
        }
    }

    void die1()
    {
        // Nothing in this handler changes state, so once entered the character stays in die1.
        base.GetComponent<PersonAnimation>().movey = -Time.deltaTime * 5;
        base.GetComponent<PersonAnimation>().movez = 0;
        // Past 0.4 s of clip time the speed drops to 0, which holds the pose; the end check below
        // then no longer changes, so CrossFade keeps being called on every step.
        if (base.gameObject.GetComponent<Animation>()["siwang_2"].time > 0.4f)
        {
            base.gameObject.GetComponent<Animation>()["siwang_2"].speed = 0;
        }
        if (base.gameObject.GetComponent<Animation>()["siwang_2"].time > base.gameObject.GetComponent<Animation>()["siwang_2"].length - 0.1f - fps.ccyanchi)
        {
            base.gameObject.GetComponent<Animation>()["siwang_2"].speed = 0;
        }
        else
        {
            base.gameObject.GetComponent<Animation>().CrossFade("siwang_2", 0.2f);
        }
    }
    void ptfangyu()
    {
        // Normal block: push-back factor 1 for 0.4 s, then a hand-off to PersonAttack 0.15 s plus
        // fps.ccyanchi before the clip's end.
        base.gameObject.GetComponent<Animation>().Play("putongfangyui");

        base.gameObject.GetComponent<Animation>()["putongfangyui"].speed = 1f;
        base.GetComponent<PersonAnimation>().movey = -Time.deltaTime * 5;
        if (base.gameObject.GetComponent<Animation>()["putongfangyui"].time > 0 && base.gameObject.GetComponent<Animation>()["putongfangyui"].time < 0.4f)
        {
            base.GetComponent<PersonAnimation>().movez = -Time.deltaTime * z * 1;
        }
        else
        {
            base.GetComponent<PersonAnimation>().movez = 0;
        }
        if (base.gameObject.GetComponent<Animation>()["putongfangyui"].time > base.gameObject.GetComponent<Animation>()["putongfangyui"].length - 0.15f- fps.ccyanchi)
        {
            state = PersonHit.Hero_Hit.hit0;
            // GetKey tests whether LeftShift is still held, not whether it was just pressed.
            // Holding it keeps the block stance (fangyu2), the only stance in which OnTriggerEnter
            // chooses a block reaction; releasing it gives fangyu3.
            if (Input.GetKey(KeyCode.LeftShift))
            {
                base.gameObject.GetComponent<PersonAnimation>().state = PersonAnimation.Hero_State.attack;
                base.gameObject.GetComponent<PersonAttack>().state = PersonAttack.Hero_Attack.fangyu2;
            }
            else
            {
                base.gameObject.GetComponent<PersonAnimation>().state = PersonAnimation.Hero_State.attack;
                base.gameObject.GetComponent<PersonAttack>().state = PersonAttack.Hero_Attack.fangyu3;
            }
        }

        // The counter check runs after the end check, so a left click on the same step overrides
        // the states written there.
        if (fanjianjian)
        {
            setvlaue(1);
            base.gameObject.GetComponent<PersonAnimation>().state = PersonAnimation.Hero_State.attack;
            // The counter starts partway into the putonggongji_3 clip, at 0.56 s, and setvlaue(1)
            // drives the camera overlay intensity.
            base.gameObject.GetComponent<Animation>()["putonggongji_3"].time = 0.56f;
            base.gameObject.GetComponent<PersonAttack>().state = PersonAttack.Hero_Attack.attack3;
        }
    }

    void zjfangyu()
    {
        // Heavy block: the same flow as ptfangyu, with its own clip.
        base.gameObject.GetComponent<Animation>().Play("zhongjfangyui");
        base.gameObject.GetComponent<Animation>()["zhongjfangyui"].speed = 1f;
        base.GetComponent<PersonAnimation>().movey = -Time.deltaTime * 5;
        if (base.gameObject.GetComponent<Animation>()["zhongjfangyui"].time > 0 && base.gameObject.GetComponent<Animation>()["zhongjfangyui"].time < 0.4f)
        {
            base.GetComponent<PersonAnimation>().movez = -Time.deltaTime * z * 1;
        }
        else
        {
            base.GetComponent<PersonAnimation>().movez = 0;
        }
        if (base.gameObject.GetComponent<Animation>()["zhongjfangyui"].time > base.gameObject.GetComponent<Animation>()["zhongjfangyui"].length - 0.15f - fps.ccyanchi)
        {
            state = PersonHit.Hero_Hit.hit0;
            if (Input.GetKey(KeyCode.LeftShift))
            {
                base.gameObject.GetComponent<PersonAnimation>().state = PersonAnimation.Hero_State.attack;
                base.gameObject.GetComponent<PersonAttack>().state = PersonAttack.Hero_Attack.fangyu2;
            }
            else
            {
                base.gameObject.GetComponent<PersonAnimation>().state = PersonAnimation.Hero_State.attack;
                base.gameObject.GetComponent<PersonAttack>().state = PersonAttack.Hero_Attack.fangyu3;
            }
        }
        // The counter is accepted only after 0.32 s of block clip time and jumps to 1.55 s of
        // dimianhualijineng_2 with PersonAttack set to dmhuali2.
        if (fanjianjian && base.gameObject.GetComponent<Animation>()["zhongjfangyui"].time > 0.32f)
        {
            setvlaue(1);
            base.gameObject.GetComponent<PersonAnimation>().state = PersonAnimation.Hero_State.attack;
            base.gameObject.GetComponent<Animation>()["dimianhualijineng_2"].time = 1.55f;
            base.gameObject.GetComponent<PersonAttack>().state = PersonAttack.Hero_Attack.dmhuali2;
        }
    }

    /// <summary>
    /// Public entry for a grounded light hit. It switches PersonAnimation to hit so AttackUpdate
    /// dispatches, and rewinds the clip when the same reaction is already running, since Play alone
    /// would continue from the current time.
    /// </summary>
    public void Personhit1()
    {

        base.gameObject.GetComponent<PersonAnimation>().state = PersonAnimation.Hero_State.hit;
        if (state == PersonHit.Hero_Hit.hit1)
        {
            base.gameObject.GetComponent<Animation>()["dimianshouji"].time = 0;
        }
        state = PersonHit.Hero_Hit.hit1;
    }

    /// <summary>
    /// Entry for a heavy hit while not grounded, with the same rewind rule on its own clip.
    /// </summary>
    public void Personhit2_kong()
    {
        base.gameObject.GetComponent<PersonAnimation>().state = PersonAnimation.Hero_State.hit;
        if (state == PersonHit.Hero_Hit.hit2)
        {
            base.gameObject.GetComponent<Animation>()["kongzhongshouzhongji"].time = 0;
        }
        state = PersonHit.Hero_Hit.hit2;
    }

    /// <summary>
    /// Entry for a heavy hit while grounded; its handler is hit3.
    /// </summary>
    public void Personhit2_di()
    {
        base.gameObject.GetComponent<PersonAnimation>().state = PersonAnimation.Hero_State.hit;
        if (state == PersonHit.Hero_Hit.hit3)
        {
            base.gameObject.GetComponent<Animation>()["dimianshouzhongji"].time = 0;
        }
        state = PersonHit.Hero_Hit.hit3;
    }

    /// <summary>
    /// Entry for a light hit while not grounded; its handler is hit4.
    /// </summary>
    public void Personhit4()
    {
        base.gameObject.GetComponent<PersonAnimation>().state = PersonAnimation.Hero_State.hit;
        if (state == PersonHit.Hero_Hit.hit4)
        {
            base.gameObject.GetComponent<Animation>()["kongzhongshouji"].time = 0;
        }
        state = PersonHit.Hero_Hit.hit4;
    }

    /// <summary>
    /// No rewind here, so a repeated call while already in die continues the current clip.
    /// </summary>
    public void Persondie()
    {
        base.gameObject.GetComponent<PersonAnimation>().state = PersonAnimation.Hero_State.hit;
        state = PersonHit.Hero_Hit.die;
    }

    /// <summary>
    /// Entry for the normal block reaction; a second blocked blow restarts the block clip from 0.
    /// </summary>
    public void Personptfangyu()
    {
        base.gameObject.GetComponent<PersonAnimation>().state = PersonAnimation.Hero_State.hit;
        if (state == PersonHit.Hero_Hit.putongfangyu)
        {
            base.gameObject.GetComponent<Animation>()["putongfangyui"].time = 0;
        }
        state = PersonHit.Hero_Hit.putongfangyu;
    }

    /// <summary>
    /// Entry for the heavy block reaction, with the same rewind rule.
    /// </summary>
    public void Personzjfangyu()
    {
        base.gameObject.GetComponent<PersonAnimation>().state = PersonAnimation.Hero_State.hit;
        if (state == PersonHit.Hero_Hit.zhongjifangyu)
        {
            base.gameObject.GetComponent<Animation>()["zhongjfangyui"].time = 0;
        }
        state = PersonHit.Hero_Hit.zhongjifangyu;
    }

    /// <summary>
    /// Classifies a contact by the other object's exact name, so renamed colliders or prefabs are
    /// ignored. Each name branch turns the character toward the source, sets z and mintime, then
    /// picks a block or hit reaction, spawns effects and shakes the camera. The names differ, so at
    /// most one branch matches per contact.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        // While PersonAttack is in miss, kongmiss or daodimiss, no contact has any effect.
        if (base.gameObject.GetComponent<PersonAttack>().state == PersonAttack.Hero_Attack.miss)
        {
            return;
        }
        if (base.gameObject.GetComponent<PersonAttack>().state == PersonAttack.Hero_Attack.kongmiss)
        {
            return;
        }
        if (base.gameObject.GetComponent<PersonAttack>().state == PersonAttack.Hero_Attack.daodimiss)
        {
            return;
        }

        // Enemy hand contacts. The enemy object is read from the HouziQuantou component's guai
        // field and its HouziAttack state sets the blow's strength. The cooldown restarts even if
        // that state matches neither branch; in that case mintime stays 0.5 and no reaction plays.
        if (other.gameObject.name == "Bip001 L Hand" && this.tmpd)
        {
            this.tmpd = false;
            this.tm = 0f;
            PersonAttack.dazhong = true;
            this.mintime = 0.5f;
            // Light blow: z = 2, a 0.3 s cooldown, and a normal block if the stance is fangyu2.
            if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<HouziAttack>().state == HouziAttack.Hero_Attack.attack1)
            {
                base.gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
                // LookAt may tilt the character, so only the yaw is kept and it stays upright.
                base.gameObject.transform.eulerAngles = new Vector3(0, base.gameObject.transform.eulerAngles.y, 0);
                this.mintime = 0.3f;
                this.z = 2f;
                if (base.gameObject.GetComponent<PersonAttack>().state == PersonAttack.Hero_Attack.fangyu2)
                {
                    dajitexiao(texiao_fangyu1,0,180,-5,1.5f);
                    Personptfangyu();
                }
                else
                {
                    // Grounded characters get the hit1 reaction and airborne ones hit4.
                    if (GetComponent<CharacterController>().isGrounded)
                    {
                        Personhit1();
                    }
                    else
                    {
                        Personhit4();
                    }
                    dajitexiao(texiao2,0,0,-5,1.5f);
                    // Random.Range with int bounds returns 0 to 9, so blood effects appear on 7 of
                    // 10 possible values.
                    if(UnityEngine.Random.Range(0,10)<7)
                           {
                        dajitexiao(xueji1,0,195,-5,1.5f);
                        dajitexiao(xueji2,0,185,0,1.5f);
                    }
                }

                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 7);
            }
            else if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<HouziAttack>().state == HouziAttack.Hero_Attack.attack2)
            {
                // Heavy blow: z = 15 and a 0.5 s cooldown; a block turns it into a heavy block
                // with z = 12.
                base.gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
                base.gameObject.transform.eulerAngles = new Vector3(0, base.gameObject.transform.eulerAngles.y, 0);
                this.mintime = 0.5f;
                this.z = 15f;
                if (base.gameObject.GetComponent<PersonAttack>().state == PersonAttack.Hero_Attack.fangyu2)
                {
                    z = 12;
                    dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                    Personzjfangyu();
                }
                else
                {
                    if (GetComponent<CharacterController>().isGrounded)
                    {
                        Personhit2_di();
                    }
                    else
                    {
                        Personhit2_kong();
                    }
                    dajitexiao(texiao2, 0, 0, -5, 1.5f);
                    if (UnityEngine.Random.Range(0, 10) < 7)
                    {
                        dajitexiao(xueji1, 0, 195, -5, 1.5f);
                        dajitexiao(xueji2, 0, 185, 0, 1.5f);
                    }
                }

                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 7);

            }
        }
        // Body contact whose enemy comes from ZhuQuantou.guai. Only its attack1 lands: z = 15
        // unblocked or 22 blocked, with a stronger shake of 2 and 12.
        if (other.gameObject.name == "Bip001 Spine" && this.tmpd)
        {
            this.tmpd = false;
            this.tm = 0f;
            PersonAttack.dazhong = true;
            this.mintime = 0.5f;
            if (other.gameObject.GetComponent<ZhuQuantou>().guai.GetComponent<ZhuAttack>().state == ZhuAttack.Hero_Attack.attack1)
            {
                base.gameObject.transform.LookAt(other.gameObject.GetComponent<ZhuQuantou>().guai.transform);
                base.gameObject.transform.eulerAngles = new Vector3(0, base.gameObject.transform.eulerAngles.y, 0);
                this.mintime = 0.5f;
                this.z = 15f;
                if (base.gameObject.GetComponent<PersonAttack>().state == PersonAttack.Hero_Attack.fangyu2)
                {
                    z = 22;
                    dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                    Personzjfangyu();
                }
                else
                {
                    if (GetComponent<CharacterController>().isGrounded)
                    {
                        Personhit2_di();
                    }
                    else
                    {
                        Personhit2_kong();
                    }
                    dajitexiao(texiao2, 0, 0, -5, 1.5f);
                    if (UnityEngine.Random.Range(0, 10) < 7)
                    {
                        dajitexiao(xueji1, 0, 195, -5, 1.5f);
                        dajitexiao(xueji2, 0, 185, 0, 1.5f);
                    }
                }

                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2, 12);
            }
        }
        // Object named zibao(Clone). The character turns toward the object itself rather than
        // toward an enemy owner, and the cooldown that takes effect is 0.5 s, set on the later
        // line.
        if (other.gameObject.name == "zibao(Clone)" && tmpd)
        {
            this.tmpd = false;
            this.tm = 0f;
            PersonAttack.dazhong = true;
            this.mintime = 1f;
                base.gameObject.transform.LookAt(other.gameObject.transform);
                base.gameObject.transform.eulerAngles = new Vector3(0, base.gameObject.transform.eulerAngles.y, 0);
                this.mintime = 0.5f;
                this.z = 15f;
                if (base.gameObject.GetComponent<PersonAttack>().state == PersonAttack.Hero_Attack.fangyu2)
                {
                    // A blocked blow keeps z = 16; an unblocked one uses 15 and is routed by
                    // isGrounded like the other heavy blows.
                    z = 16;
                    dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                    Personzjfangyu();
                }
                else
                {
                    if (GetComponent<CharacterController>().isGrounded)
                    {
                        Personhit2_di();
                    }
                    else
                    {
                        Personhit2_kong();
                    }
                    dajitexiao(texiao2, 0, 0, -5, 1.5f);
                    if (UnityEngine.Random.Range(0, 10) < 7)
                    {
                        dajitexiao(xueji1, 0, 195, -5, 1.5f);
                        dajitexiao(xueji2, 0, 185, 0, 1.5f);
                    }
                }

                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2, 12);
        }
        // Other-hand contacts; the enemy comes from BossQuantou.guai, and its three BossAttack
        // branches differ in how blocks are allowed.
        if (other.gameObject.name == "Bip001 R Hand" && this.tmpd)
        {
            this.tmpd = false;
            this.tm = 0f;
            PersonAttack.dazhong = true;
            this.mintime = 0.5f;
            if (other.gameObject.GetComponent<BossQuantou>().guai.GetComponent<BossAttack>().state == BossAttack.Hero_Attack.attack1)
            {
                base.gameObject.transform.LookAt(other.gameObject.GetComponent<BossQuantou>().guai.transform);
                base.gameObject.transform.eulerAngles = new Vector3(0, base.gameObject.transform.eulerAngles.y, 0);
                this.mintime = 0.3f;
                this.z = 18f;
                // For attack1 a block is possible only on the ground; in the air the heavy hit
                // always plays.
                if (GetComponent<CharacterController>().isGrounded)
                {
                    if (base.gameObject.GetComponent<PersonAttack>().state == PersonAttack.Hero_Attack.fangyu2)
                    {
                        z = 18;
                        dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                        Personzjfangyu();
                    }
                    else
                    {
                        Personhit2_di();
                        dajitexiao(texiao2, 0, 0, -5, 1.5f);
                        if (UnityEngine.Random.Range(0, 10) < 7)
                        {
                            dajitexiao(xueji1, 0, 195, -5, 1.5f);
                            dajitexiao(xueji2, 0, 185, 0, 1.5f);
                        }
                    }
                }
                else
                {
                    Personhit2_kong();
                    // The airborne impact effect is turned by -5 on y, unlike the 0 used on the
                    // ground.
                    dajitexiao(texiao2, 0, -5, -5, 1.5f);
                    if (UnityEngine.Random.Range(0, 10) < 7)
                    {
                        dajitexiao(xueji1, 0, 195, -5, 1.5f);
                        dajitexiao(xueji2, 0, 185, 0, 1.5f);
                    }
                }

                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 20);
            }
            else if (other.gameObject.GetComponent<BossQuantou>().guai.GetComponent<BossAttack>().state == BossAttack.Hero_Attack.attack2 || other.gameObject.GetComponent<BossQuantou>().guai.GetComponent<BossAttack>().state == BossAttack.Hero_Attack.attack2_1)
            {
                // attack2 and attack2_1 cannot be blocked in any stance and start no camera shake.
                base.gameObject.transform.LookAt(other.gameObject.GetComponent<BossQuantou>().guai.transform);
                base.gameObject.transform.eulerAngles = new Vector3(0, base.gameObject.transform.eulerAngles.y, 0);
                this.mintime = 0.3f;
                this.z = 18f;
                if (GetComponent<CharacterController>().isGrounded)
                {
                    Personhit2_di();
                    dajitexiao(texiao2, 0, 0, -5, 1.5f);
                    if (UnityEngine.Random.Range(0, 10) < 7)
                    {
                        dajitexiao(xueji1, 0, 195, -5, 1.5f);
                        dajitexiao(xueji2, 0, 185, 0, 1.5f);
                    }
                }
                else
                {
                    Personhit2_kong();
                    dajitexiao(texiao2, 0, -5, -5, 1.5f);
                    if (UnityEngine.Random.Range(0, 10) < 7)
                    {
                        dajitexiao(xueji1, 0, 195, -5, 1.5f);
                        dajitexiao(xueji2, 0, 185, 0, 1.5f);
                    }
                }
            }
            else if (other.gameObject.GetComponent<BossQuantou>().guai.GetComponent<BossAttack>().state == BossAttack.Hero_Attack.attack3)
            {
                // attack3: z = 15, or 12 when blocked on the ground; the shake is the strongest
                // here, at 2.5 and 25.
                base.gameObject.transform.LookAt(other.gameObject.GetComponent<BossQuantou>().guai.transform);
                base.gameObject.transform.eulerAngles = new Vector3(0, base.gameObject.transform.eulerAngles.y, 0);
                this.mintime = 0.3f;
                this.z = 15f;
                if (GetComponent<CharacterController>().isGrounded)
                {
                    if (base.gameObject.GetComponent<PersonAttack>().state == PersonAttack.Hero_Attack.fangyu2)
                    {
                        z = 12;
                        dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                        Personzjfangyu();
                    }
                    else
                    {
                        Personhit2_di();
                        dajitexiao(texiao2, 0, 0, -5, 1.5f);
                        if (UnityEngine.Random.Range(0, 10) < 7)
                        {
                            dajitexiao(xueji1, 0, 195, -5, 1.5f);
                            dajitexiao(xueji2, 0, 185, 0, 1.5f);
                        }
                    }
                }
                else
                {
                    Personhit2_kong();
                    dajitexiao(texiao2, 0, -5, -5, 1.5f);
                    if (UnityEngine.Random.Range(0, 10) < 7)
                    {
                        dajitexiao(xueji1, 0, 195, -5, 1.5f);
                        dajitexiao(xueji2, 0, 185, 0, 1.5f);
                    }
                }

                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 25);
            }
        }
        // Unlike the branches above, this one does not check tmpd, so every entry reacts even
        // during the cooldown; the cooldown still restarts at 0.3 s.
        if (other.gameObject.name == "huoqiu" )
        {
            this.tmpd = false;
            this.tm = 0f;
            PersonAttack.dazhong = true;
            base.gameObject.transform.LookAt(other.gameObject.transform);
            base.gameObject.transform.eulerAngles = new Vector3(0, base.gameObject.transform.eulerAngles.y, 0);
            this.mintime = 0.3f;
            this.z = 3f;
            // The block applies only on the ground, and as a heavy block with z = 6. In the air
            // hit4 plays whatever the stance.
            if (GetComponent<CharacterController>().isGrounded)
            {
                if (base.gameObject.GetComponent<PersonAttack>().state == PersonAttack.Hero_Attack.fangyu2)
                {
                    z = 6;
                    dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                    Personzjfangyu();
                }
                else
                {
                    Personhit1();
                    dajitexiao(texiao2, 0, 0, -5, 1.5f);
                    // Blood effects here are not random; they always spawn.
                    dajitexiao(xueji1, 0, 195, -5, 1.5f); dajitexiao(xueji2, 0, 185, 0, 1.5f);
                }
            }
            else
            {
                Personhit4();
                dajitexiao(texiao2, 0, 0, -5, 1.5f);
                dajitexiao(xueji1, 0, 195, -5, 1.5f); dajitexiao(xueji2, 0, 185, 0, 1.5f);
            }

            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 15f);
        }
        // Also ungated by tmpd: a blocked contact gives the normal block and keeps z = 2, and an
        // unblocked one gives hit1 or hit4 with blood.
        if (other.gameObject.name == "duci")
        {
            this.tmpd = false;
            this.tm = 0f;
            PersonAttack.dazhong = true;
            base.gameObject.transform.LookAt(other.gameObject.transform);
            base.gameObject.transform.eulerAngles = new Vector3(0, base.gameObject.transform.eulerAngles.y, 0);
            this.mintime = 0.3f;
            this.z = 2f;
            if (base.gameObject.GetComponent<PersonAttack>().state == PersonAttack.Hero_Attack.fangyu2)
            {
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                Personptfangyu();
            }
            else
            {
                if (GetComponent<CharacterController>().isGrounded)
                {
                    Personhit1();
                }
                else
                {
                    Personhit4();
                }
                dajitexiao(texiao2, 0, 0, -5, 1.5f);
                dajitexiao(xueji1, 0, 195, -5, 1.5f); dajitexiao(xueji2, 0, 185, 0, 1.5f);
            }

            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 10f);
        }
    }

    /// <summary>
    /// Parameters x, y and z hide the fields of the same name, so z here is the angle offset, not
    /// the push-back.
    /// </summary>
    void dajitexiao(GameObject texiao,float x,float y,float z,float posy)
    {
        Vector3 eulerAngle = this.transform.rotation.eulerAngles;
        // The offsets are added to the character's Euler angles. Facing yaw 90, an offset of (0,
        // 180, -5) gives (0, 270, -5), so the effect faces the opposite way.
        eulerAngle = eulerAngle + new Vector3(x, y, z);
        this.cc.eulerAngles = eulerAngle;
        // The prefab is spawned posy units above the character's pivot; the offset is along world
        // up, not local up.
        UnityEngine.Object.Instantiate(texiao, this.transform.position + new Vector3(0, posy, 0), this.cc);
    }

    /// <summary>
    /// Sets a public field named intensity on a component found by the type name ScreenOverlay.
    /// </summary>
    void setvlaue(float value)
    {
        // If Camera.main has no such component, oc is null and the GetType call below throws a
        // NullReferenceException.
        object oc = Camera.main.GetComponent("ScreenOverlay");
        // GetField returns null when the type has no public instance field of that name, and
        // SetValue then throws.
        System.Reflection.FieldInfo m = oc.GetType().GetField("intensity");
        m.SetValue(oc, value);
    }
}
