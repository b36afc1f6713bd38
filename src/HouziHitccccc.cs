/*
 * Runs one character's reactions to being struck. OnTriggerEnter checks the target's PersonAttack
 * state, sets the knockback fields y and z and a cooldown, then calls one of the Houzihit methods
 * to pick a Hero_Hit reaction. Those methods put HouziAnimation into its hit state, so on each
 * FixedUpdate AttackUpdate runs the matching reaction method. That method plays a legacy Animation
 * clip and writes movey and movez into HouziAnimation until the clip is nearly done, then hands
 * control back as idle or jumpdaiji. The tm and tmpd pair lets one Bone01 or jianqi1 contact
 * through per cooldown window, and accepted contacts spawn prefabs through dajitexiao and take 10
 * from life.
 */
using UnityEngine;
public class HouziHitccccc : MonoBehaviour
{
    /// <summary>
    /// hit0 is the resting value that every reaction's end check returns to. AttackUpdate has no
    /// case for it, so while state is hit0 nothing plays, even if HouziAnimation reports hit.
    /// </summary>
    public enum Hero_Hit
    {
        hit0,
        hit1,
        hit2,
        hit3,
        hit10,
        hitfukong,
        hit6,
        hit7,
        hitxiapi,
        hitdazhao,
    }
    /// <summary>
    /// Written by the Houzihit entry points, by hitxiapi when it lands, and by every end check.
    /// AttackUpdate reads it once per physics step to choose the reaction method.
    /// </summary>
    public Hero_Hit state;
    /// <summary>
    /// Horizontal knockback scale, 0 until the first hit. Reactions multiply -Time.deltaTime by it
    /// to get movez, so it must be set before the Houzihit call that starts a reaction. Inside
    /// dajitexiao a parameter named z hides this field.
    /// </summary>
    float z;
    /// <summary>
    /// Vertical scale used by hitfukong's launch bands and by hit6 and hit7. A negative value flips
    /// the sign of movey: y = -8 in hit6 with a 0.02 s step gives movey = +0.16 instead of -0.16.
    /// Inside dajitexiao a parameter named y hides it.
    /// </summary>
    float y = 1;
    /// <summary>
    /// Looked up once in Start. Several airborne hits Lerp this object toward its position.
    /// </summary>
    Transform target_ren;
    /// <summary>
    /// Playback speed for hitdazhao's clip. AttackUpdate rewrites it on every step while a target
    /// exists and the target is either grounded in dazhao1_0 or in any other state.
    /// </summary>
    float dazhaosudu = 1;
    //攻击时间
    float mintime = 0.3f;
    //总时间
    float tm;
    //是否碰到
    bool tmpd;
    public bool qianhoupd;
    /// <summary>
    /// Window in seconds of the beijiluodi clip. If a grounded hit arrives while HouziAnimation is
    /// in jumpluodi and beijiluodi time is under this value, an airborne reaction (hit6 or hit7) is
    /// chosen instead of a ground one. For example, time 0.2 gives 0.2 &lt; 0.35, so the air
    /// reaction is used; time 0.5 gives the ground reaction.
    /// </summary>
    float luodilianzhao = 0.35f;
    //受击效果
    public GameObject texiao1;
    /// <summary>
    /// texiao2 is spawned only when hitxiapi reaches the ground. texiao1 is spawned by most Bone01
    /// branches and by jianqi1.
    /// </summary>
    public GameObject texiao2;
    /// <summary>
    /// xueji1 and xueji2 are prefabs passed to dajitexiao. xueji3 is an existing object whose
    /// xueji1 component gets chuxue(gameObject). siwang is spawned on a grounded death, siwangkong
    /// on an airborne one.
    /// </summary>
    public GameObject xueji1, xueji2,xueji3,siwang,siwangkong;
    /// <summary>
    /// Starts at 100. Each accepted Bone01 or jianqi1 contact and each xiapitarget entry subtracts
    /// 10, so the tenth such hit reaches 0 and runs the death branch.
    /// </summary>
    public int life = 100;
    // Use this for initialization
    void Start()
    {
        // The scene must hold an active object named gongjimubiao. GameObject.Find returns null
        // otherwise, and reading transform on that result throws.
        state = Hero_Hit.hit0;
        target_ren = GameObject.Find("gongjimubiao").transform;
    }

    void FixedUpdate()
    {
        // Keys 1 to 7 call the public entry points directly. This skips OnTriggerEnter, so there
        // is no cooldown, life loss or effect, and y and z keep whatever the last real hit left.
        if (Input.GetKeyDown(KeyCode.Alpha1))
        {
            Houzihit1();
        }
        if (Input.GetKeyDown(KeyCode.Alpha2))
        {
            Houzihit2();
        }
        if (Input.GetKeyDown(KeyCode.Alpha3))
        {
            Houzihit3();
        }
        // Same key as the check above, so one press of 3 runs both calls, and the later one leaves
        // state at hit10.
        if (Input.GetKeyDown(KeyCode.Alpha3))
        {
            Houzihit10();
        }
        if (Input.GetKeyDown(KeyCode.Alpha4))
        {
            Houzihitfukong();
        }
        if (Input.GetKeyDown(KeyCode.Alpha5))
        {
            Houzihit6();
        }
        if (Input.GetKeyDown(KeyCode.Alpha6))
        {
            Houzihit7();
        }
        if (Input.GetKeyDown(KeyCode.Alpha7))
        {
            Houzihitxiapi();
        }
        // Runs before the cooldown update, so a reaction chosen by a trigger in the previous
        // physics step starts playing here.
        AttackUpdate();

        // Cooldown. tm grows only while it is at or below mintime. Once it exceeds mintime, tmpd
        // opens and tm stops growing until an accepted hit resets both. With a 0.02 s step and
        // mintime 0.3, the gate opens after about 16 steps (tm 0.32 > 0.3). tmpd starts false, so
        // even the first contact waits that long. The hit itself sets the new mintime, so each
        // attack type decides the gap before the next hit.
        if (tm > mintime)
        {

            tmpd = true;
        }
        else
        {
            // In FixedUpdate Time.deltaTime is the fixed step in scaled game time, so a timeScale
            // of 0.3 set by a slow-motion hit also stretches this cooldown in real time.
            tm += Time.deltaTime;
        }

      
    }
    void AttackUpdate()
    {
        // Reactions advance only while HouziAnimation reports hit. Each Houzihit method sets that
        // state and each reaction's end check clears it, so a reaction runs once per physics step
        // from entry to end.
        if (this.gameObject.GetComponent<HouziAnimation>().state == HouziAnimation.Hero_State.hit)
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



            }

        }
        // Unity's bool conversion of an object is false when it is null or destroyed, so with no
        // target the slowdown logic below is skipped.
        if (this.gameObject.GetComponent<HouziAnimation>().target)
        {
            

            //目标蓄力，被攻击者减速
            if (this.gameObject.GetComponent<HouziAnimation>().target.GetComponent<PersonAttack>().state == PersonAttack.Hero_Attack.dazhao1_0)
            {
                // The charge slowdown applies only on the ground. Because Houzihitdazhao runs on
                // every step while the target stays in dazhao1_0, the slowed flinch holds for as
                // long as that lasts. If airborne during dazhao1_0, neither branch runs and
                // dazhaosudu keeps its last value.
                if (this.gameObject.GetComponent<CharacterController>().isGrounded)
                {
                    dazhaosudu = 0.1f;
                    Houzihitdazhao();
                }
            }
            else
            {
                // As soon as the target leaves dazhao1_0, speed returns to 1. A hitdazhao already
                // playing then runs to its end check at normal speed.
                dazhaosudu = 1f;


            }
        }


    }
    /// <summary>
    /// Ground flinch on beiji01. It is called on every step while state is hit1, and reads the
    /// clip's own time to decide movement and when to finish.
    /// </summary>
    void hit1()
    {

        // The end check below can fire only if the clip time keeps advancing across these repeated
        // Play calls. A repeat hit rewinds the clip in Houzihit1, not here.
        gameObject.GetComponent<Animation>().Play("beiji01");
        gameObject.GetComponent<Animation>()["beiji01"].speed = 1;
        // zhuan runs on every step during the first 0.2 s of clip time, including a rewound
        // restart.
        if (gameObject.GetComponent<Animation>()["beiji01"].time < 0.2f)
        {
            GetComponent<HouziAnimation>().zhuan();
        }
        // Keeps a steady downward movey while flinching. With a 0.02 s step that is -0.1 per step.
        GetComponent<HouziAnimation>().movey = -Time.deltaTime * 5;
        // Push runs only for clip time strictly between 0 and 0.3. With z = 2.5 and a 0.02 s step,
        // movez is -0.05 per step, then 0 once the window passes, so the push stops instead of
        // carrying on.
        if (gameObject.GetComponent<Animation>()["beiji01"].time > 0 && gameObject.GetComponent<Animation>()["beiji01"].time < 0.3f)
            GetComponent<HouziAnimation>().movez = -Time.deltaTime * z;
        else
            GetComponent<HouziAnimation>().movez = 0;
        // Finishes shortly before the clip ends, and earlier still as fps.ccyanchi grows. A clip
        // of length 1.0 with ccyanchi 0 ends after 0.9. Setting idle returns control to
        // HouziAnimation and stops AttackUpdate from calling this again.
        if (gameObject.GetComponent<Animation>()["beiji01"].time > gameObject.GetComponent<Animation>()["beiji01"].length-0.1f-fps.ccyanchi)
        {

            state = Hero_Hit.hit0;
            gameObject.GetComponent<HouziAnimation>().state = HouziAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// Flinch used while the target charges in dazhao1_0. It plays beiji01 at dazhaosudu instead of
    /// 1, keeps movey at 0 and applies a tiny fixed push that ignores z: -0.002 per step at a 0.02
    /// s step.
    /// </summary>
    void hitdazhao()
    {

        gameObject.GetComponent<Animation>().Play("beiji01");
        // Speed is set on every step, so a change to dazhaosudu in AttackUpdate shows up on the
        // next step.
        gameObject.GetComponent<Animation>()["beiji01"].speed = dazhaosudu;
        
        if (gameObject.GetComponent<Animation>()["beiji01"].time < 0.2f)
        {
            GetComponent<HouziAnimation>().zhuan();
        }
        GetComponent<HouziAnimation>().movey =0;
        
            GetComponent<HouziAnimation>().movez = -Time.deltaTime*0.1f;
        // At speed 0.1, clip time advances only 0.002 per 0.02 s step, so reaching this threshold
        // takes ten times as long as in hit1.
        if (gameObject.GetComponent<Animation>()["beiji01"].time > gameObject.GetComponent<Animation>()["beiji01"].length - 0.1f-fps.ccyanchi)
        {

            state = Hero_Hit.hit0;
            gameObject.GetComponent<HouziAnimation>().state = HouziAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// Same shape as hit1 on beiji02, with a 0.3 s push window. OnTriggerEnter usually sets z to 2
    /// or 4 before choosing it.
    /// </summary>
    void hit2()
    {

        gameObject.GetComponent<Animation>().Play("beiji02");
        gameObject.GetComponent<Animation>()["beiji02"].speed = 1;
        
        if (gameObject.GetComponent<Animation>()["beiji02"].time < 0.2f)
        {
            GetComponent<HouziAnimation>().zhuan();
        }
        GetComponent<HouziAnimation>().movey = -Time.deltaTime * 5;
        if (gameObject.GetComponent<Animation>()["beiji02"].time > 0 && gameObject.GetComponent<Animation>()["beiji02"].time < 0.3f)
            GetComponent<HouziAnimation>().movez = -Time.deltaTime * z;
        else
            GetComponent<HouziAnimation>().movez = 0;

        if (gameObject.GetComponent<Animation>()["beiji02"].time > gameObject.GetComponent<Animation>()["beiji02"].length-0.1f-fps.ccyanchi)
        {

            state = Hero_Hit.hit0;
            gameObject.GetComponent<HouziAnimation>().state = HouziAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// Same shape as hit1 on beiji03, with a slightly longer 0.35 s push window. Ground branches
    /// usually set z to 3 first.
    /// </summary>
    void hit3()
    {

        gameObject.GetComponent<Animation>().Play("beiji03");
        gameObject.GetComponent<Animation>()["beiji03"].speed = 1;
       
        if (gameObject.GetComponent<Animation>()["beiji03"].time < 0.2f)
        {
            GetComponent<HouziAnimation>().zhuan();
        }
        GetComponent<HouziAnimation>().movey = -Time.deltaTime * 5;
        if (gameObject.GetComponent<Animation>()["beiji03"].time > 0 && gameObject.GetComponent<Animation>()["beiji03"].time < 0.35f)
            GetComponent<HouziAnimation>().movez = -Time.deltaTime * z;
        else
            GetComponent<HouziAnimation>().movez = 0;
        if (gameObject.GetComponent<Animation>()["beiji03"].time > gameObject.GetComponent<Animation>()["beiji03"].length-0.1f-fps.ccyanchi)
        {

            state = Hero_Hit.hit0;
            gameObject.GetComponent<HouziAnimation>().state = HouziAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// Heavy flinch on beiji10 with the longest push window, 0.55 s. attack5 and dmzhongji3 set z =
    /// 6, which at a 0.02 s step gives -0.12 per step for that whole window.
    /// </summary>
    void hit10()
    {

        gameObject.GetComponent<Animation>().Play("beiji10");
        gameObject.GetComponent<Animation>()["beiji10"].speed = 1;
       
        if (gameObject.GetComponent<Animation>()["beiji10"].time < 0.2f)
        {
            GetComponent<HouziAnimation>().zhuan();
        }
        GetComponent<HouziAnimation>().movey = -Time.deltaTime * 5;
        if (gameObject.GetComponent<Animation>()["beiji10"].time > 0 && gameObject.GetComponent<Animation>()["beiji10"].time < 0.55f)
            GetComponent<HouziAnimation>().movez = -Time.deltaTime * z;
        else
            GetComponent<HouziAnimation>().movez = 0;
        if (gameObject.GetComponent<Animation>()["beiji10"].time > gameObject.GetComponent<Animation>()["beiji10"].length - 0.1f-fps.ccyanchi)
        {

            state = Hero_Hit.hit0;
            gameObject.GetComponent<HouziAnimation>().state = HouziAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// Launch reaction on beiji_tiao. Lift and push come from fixed bands of clip time, each scaled
    /// by y and z. Playback slows band by band so the height of the arc lasts longer. It ends in
    /// jumpdaiji instead of idle.
    /// </summary>
    void hitfukong()
    {
        // Raises the static MouseLookcc.layuan flag on every step of the launch.
        MouseLookcc.layuan = true;
        gameObject.GetComponent<Animation>().Play("beiji_tiao");
        // The controller is shrunk on every step of the launch. Only the end check below restores
        // it to 0.04, so a new hit that switches state mid-launch leaves the shrunken height in
        // place.
        GetComponent<CharacterController>().height = 0.00001f;


        if (gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.2f)
        {
            GetComponent<HouziAnimation>().zhuan();
        }

        GetComponent<HouziAnimation>().movey = -Time.deltaTime * 5;
        // First band, clip time 0 to 0.05. With y = 1 and a 0.02 s step, movey is +0.37 per step
        // and movez is -0.03 × z. Later bands drop the lift to 13.5, 10.5, 5.5, 2, 0 and then -1
        // times y × step.
        if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0 && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.05f)
        {
            GetComponent<HouziAnimation>().movez = -Time.deltaTime * 1.5f*z;
            GetComponent<HouziAnimation>().movey = Time.deltaTime * 18.5f * y;
            // Speed is reset to 1 here, which also undoes the 0.5 left by a previous launch once a
            // rewound clip re-enters this band.
            gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 1f;
        }

        else if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.05 && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.1f)
        {
            GetComponent<HouziAnimation>().movez = -Time.deltaTime * 1.5f * z;
            GetComponent<HouziAnimation>().movey = Time.deltaTime * 13.5f * y;
            gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 1f;
        }

        else if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.1 && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.15f)
        {
            GetComponent<HouziAnimation>().movez = -Time.deltaTime * 1.5f * z;
            GetComponent<HouziAnimation>().movey = Time.deltaTime * 10.5f * y;
            // At speed 0.9 this 0.05 s band of clip time lasts about 0.056 s of game time. The
            // 0.28–0.35 band at speed 0.5 lasts 0.14 s.
            gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.9f;
        }

        else if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.15 && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.18f)
        {
            GetComponent<HouziAnimation>().movez = -Time.deltaTime * 1.5f * z;
            GetComponent<HouziAnimation>().movey = Time.deltaTime * 5.5f * y;
            gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.8f;
        }

        else if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.18f && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.22f)
        {
            GetComponent<HouziAnimation>().movez = -Time.deltaTime * 1.5f * z;
            // Lift is down to 2 × y per second as the arc flattens. At a 0.02 s step and y = 1
            // that is 0.04 per step.
            GetComponent<HouziAnimation>().movey = Time.deltaTime * 2 * y;
            gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.7f;
        }

        else if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.22 && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.28f)
        {
            GetComponent<HouziAnimation>().movez = -Time.deltaTime * 1.5f * z;
            // No lift in this band while the push continues, which holds the body near the top of
            // the arc.
            GetComponent<HouziAnimation>().movey = 0;
            gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.6f;
        }

        else if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.28 && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.35f)
        {
            GetComponent<HouziAnimation>().movez = -Time.deltaTime * 1.5f * z;
            // Descent starts here at -1 × y per second. With y negative, as some callers set, this
            // would still rise slightly.
            GetComponent<HouziAnimation>().movey = -Time.deltaTime * 1 * y;
            gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.5f;
        }

        else
        {
            // After clip time 0.35, and at exact band edges such as 0.05 or 0.1, there is no
            // movement. Speed is not reset in this branch, so the rest of the clip keeps the 0.5
            // from the last band.
            GetComponent<HouziAnimation>().movez = 0;
            GetComponent<HouziAnimation>().movey = 0;
        }

        // Restores the controller height shrunk above and hands over as jumpdaiji, since the body
        // may still be off the ground.
        if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > gameObject.GetComponent<Animation>()["beiji_tiao"].length-0.1f-fps.ccyanchi)
        {

            state = Hero_Hit.hit0;
            GetComponent<CharacterController>().height = 0.04f;
            gameObject.GetComponent<HouziAnimation>().state = HouziAnimation.Hero_State.jumpdaiji;
        }
    }
    /// <summary>
    /// Airborne flinch on beiji06. Both movey and movez are scaled, by y and z, only during the
    /// first 0.1 s of clip time, then zeroed. With y = 0.5, z = 1 and a 0.02 s step, that is movey
    /// -0.01 and movez -0.02 per step.
    /// </summary>
    void hit6()
    {

        gameObject.GetComponent<Animation>().Play("beiji06");
        gameObject.GetComponent<Animation>()["beiji06"].speed = 1;
       
        if (gameObject.GetComponent<Animation>()["beiji06"].time < 0.2f)
        {
            GetComponent<HouziAnimation>().zhuan();
        }

        if (gameObject.GetComponent<Animation>()["beiji06"].time > 0 && gameObject.GetComponent<Animation>()["beiji06"].time < 0.1f)
        {
            GetComponent<HouziAnimation>().movey = -Time.deltaTime * y;
            GetComponent<HouziAnimation>().movez = -Time.deltaTime * z;
        }
        else
        {
            GetComponent<HouziAnimation>().movey = 0;
            GetComponent<HouziAnimation>().movez = 0;
        }
        // Ends in jumpdaiji, like the launch, because this flinch is chosen for hits taken in the
        // air or right after landing.
        if (gameObject.GetComponent<Animation>()["beiji06"].time > gameObject.GetComponent<Animation>()["beiji06"].length-0.1f-fps.ccyanchi)
        {

            state = Hero_Hit.hit0;
            gameObject.GetComponent<HouziAnimation>().state = HouziAnimation.Hero_State.jumpdaiji;
        }
    }
    /// <summary>
    /// Twin of hit6 on beiji07. Random choices often pick between this and hit6 so repeated air
    /// hits alternate poses.
    /// </summary>
    void hit7()
    {

        gameObject.GetComponent<Animation>().Play("beiji07");
        gameObject.GetComponent<Animation>()["beiji07"].speed = 1;
       
        if (gameObject.GetComponent<Animation>()["beiji07"].time < 0.2f)
        {
            GetComponent<HouziAnimation>().zhuan();
        }
        if (gameObject.GetComponent<Animation>()["beiji07"].time > 0 && gameObject.GetComponent<Animation>()["beiji07"].time < 0.1f)
        {
            GetComponent<HouziAnimation>().movey = -Time.deltaTime * y;
            GetComponent<HouziAnimation>().movez = -Time.deltaTime * z;
        }
        else
        {
            GetComponent<HouziAnimation>().movey = 0;
            GetComponent<HouziAnimation>().movez = 0;
        }
        if (gameObject.GetComponent<Animation>()["beiji07"].time > gameObject.GetComponent<Animation>()["beiji07"].length-0.1f-fps.ccyanchi)
        {

            state = Hero_Hit.hit0;
            gameObject.GetComponent<HouziAnimation>().state = HouziAnimation.Hero_State.jumpdaiji;
        }
    }
    /// <summary>
    /// Smash-down reaction. While airborne it drives a fast fall; on touching the ground it
    /// converts straight into the launch reaction.
    /// </summary>
    void hitxiapi()
    {
        // Speed is set before the cross-fade, so the clip starts slow. The 0.2 s fade blends in
        // from whatever clip was playing.
        gameObject.GetComponent<Animation>()["beijidaiji"].speed = 0.1f;
        gameObject.GetComponent<Animation>().CrossFade("beijidaiji", 0.2f);
        // At speed 0.1, the first 0.2 s of clip time lasts about 2 s of game time, so zhuan keeps
        // running for most of the fall.
        if (gameObject.GetComponent<Animation>()["beijidaiji"].time < 0.2f)
        {
            GetComponent<HouziAnimation>().zhuan();
        }
        // On landing this sets the bounce values y = 0.5 and z = 1, zeroes motion, and switches
        // state to hitfukong directly. That path skips Houzihitfukong, so the beiji_tiao time is
        // not rewound here, and the shake and effects run once because the state changes in the
        // same step.
        if (GetComponent<CharacterController>().isGrounded)
        {
            y = 0.5f;
            z = 1;
            GetComponent<HouziAnimation>().movey = 0;
            GetComponent<HouziAnimation>().movez = 0;
            // Shake strength 25 is far above the 3–10 used by ordinary hits.
            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 0.8f, 25f);
            dajitexiao(texiao2, 0, 0, -5, 1.5f);
            dajitexiao(xueji1, 86, 135, 55, 3.5f);
            dajitexiao(xueji2, 178, 135, 55, 3.5f);
            state = Hero_Hit.hitfukong;

        }
        else
            GetComponent<HouziAnimation>().movey = -Time.deltaTime * 58;
    }
    /// <summary>
    /// Entry point for hit1. It puts HouziAnimation into hit so AttackUpdate starts calling hit1.
    /// Only a repeat of the same reaction rewinds the clip to 0, which restarts the flinch.
    /// Switching from another reaction leaves the clip time as it was.
    /// </summary>
    public void Houzihit1()
    {
        gameObject.GetComponent<HouziAnimation>().state = HouziAnimation.Hero_State.hit;
        if (state == Hero_Hit.hit1)
        {
            gameObject.GetComponent<Animation>()["beiji01"].time = 0;
        }
        state = Hero_Hit.hit1;
    }
    /// <summary>
    /// Entry point for hit2, following the same rewind-on-repeat rule as Houzihit1.
    /// </summary>
    public void Houzihit2()
    {
        gameObject.GetComponent<HouziAnimation>().state = HouziAnimation.Hero_State.hit;
        if (state == Hero_Hit.hit2)
        {
            gameObject.GetComponent<Animation>()["beiji02"].time = 0;
        }
        state = Hero_Hit.hit2;
    }
    /// <summary>
    /// Entry point for hit3. A repeat rewinds beiji03.
    /// </summary>
    public void Houzihit3()
    {
        gameObject.GetComponent<HouziAnimation>().state = HouziAnimation.Hero_State.hit;
        if (state == Hero_Hit.hit3)
        {
            gameObject.GetComponent<Animation>()["beiji03"].time = 0;
        }
        state = Hero_Hit.hit3;
    }
    /// <summary>
    /// Entry point for hit10. A repeat rewinds beiji10.
    /// </summary>
    public void Houzihit10()
    {
        gameObject.GetComponent<HouziAnimation>().state = HouziAnimation.Hero_State.hit;
        if (state == Hero_Hit.hit10)
        {
            gameObject.GetComponent<Animation>()["beiji10"].time = 0;
        }
        state = Hero_Hit.hit10;
    }
    /// <summary>
    /// A repeat rewinds beiji_tiao to 0, so a second launch restarts the full arc from the first
    /// lift band with the y and z set just before.
    /// </summary>
    public void Houzihitfukong()
    {
        gameObject.GetComponent<HouziAnimation>().state = HouziAnimation.Hero_State.hit;
        if (state == Hero_Hit.hitfukong)
        {
            gameObject.GetComponent<Animation>()["beiji_tiao"].time = 0;
        }
        state = Hero_Hit.hitfukong;
    }
    /// <summary>
    /// Entry point for hit6. A repeat rewinds beiji06.
    /// </summary>
    public void Houzihit6()
    {
        gameObject.GetComponent<HouziAnimation>().state = HouziAnimation.Hero_State.hit;
        if (state == Hero_Hit.hit6)
        {
            gameObject.GetComponent<Animation>()["beiji06"].time = 0;
        }
        state = Hero_Hit.hit6;
    }
    /// <summary>
    /// Entry point for hit7. A repeat rewinds beiji07.
    /// </summary>
    public void Houzihit7()
    {
        gameObject.GetComponent<HouziAnimation>().state = HouziAnimation.Hero_State.hit;
        if (state == Hero_Hit.hit7)
        {
            gameObject.GetComponent<Animation>()["beiji07"].time = 0;
        }
        state = Hero_Hit.hit7;
    }
    /// <summary>
    /// A repeat rewinds beiji_tiao, the clip hitfukong plays after the smash lands, not beijidaiji,
    /// the clip hitxiapi plays while falling.
    /// </summary>
    public void Houzihitxiapi()
    {
        gameObject.GetComponent<HouziAnimation>().state = HouziAnimation.Hero_State.hit;
        if (state == Hero_Hit.hitxiapi)
        {
            gameObject.GetComponent<Animation>()["beiji_tiao"].time = 0;
        }
        state = Hero_Hit.hitxiapi;
    }
    /// <summary>
    /// No rewind here. AttackUpdate calls this on every step during the target's charge, and a
    /// rewind would pin beiji01 at time 0.
    /// </summary>
    public void Houzihitdazhao()
    {
        gameObject.GetComponent<HouziAnimation>().state = HouziAnimation.Hero_State.hit;

        state = Hero_Hit.hitdazhao;
    }

    /// <summary>
    /// The three name checks are separate ifs. The xiapitarget check is the only one not gated by
    /// tmpd.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        //普通攻击1
        if (other.gameObject.name == "Bone01" && tmpd )
        {
          
            // Closes the gate and restarts the cooldown count before anything else, so a second
            // contact in the same step is rejected.
            tmpd = false;
            tm = 0;

            // The static PersonAttack.dazhong flag is raised on every accepted Bone01 contact,
            // whichever branch runs below.
            PersonAttack.dazhong = true;
            // This default stays only when the chosen branch does not override it. If the target's
            // state matches none of the branches, the contact just costs life, with a 0.2 s
            // cooldown.
            mintime = 0.2f;
            // Every branch picks the reaction from the target's current PersonAttack state at the
            // moment of contact, so the state must already be set when the collider touches.
            if (gameObject.GetComponent<HouziAnimation>().target.GetComponent<PersonAttack>().state == PersonAttack.Hero_Attack.attack1)
            {
                mintime = 0.3f;
                z = 2.5f;
                // Reaction choice used by most branches. On the ground, a hit during the early
                // landing window gets the air flinch, and any other grounded hit gets the matching
                // ground flinch. In the air, the air flinch is used.
                if (GetComponent<CharacterController>().isGrounded)
                {
                    if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<HouziAnimation>().state == HouziAnimation.Hero_State.jumpluodi)
                    {
                        Houzihit6();
                    }
                    else
                    {
                        Houzihit1();
                    }
                }
                else
                {
                    Houzihit6();
                }

                dajitexiao(texiao1, 0, 0, -5, 1.5f);
                // Random.Range with ints excludes the upper bound, so it yields 0 to 9, and values
                // 0 to 4 pass: blood effects on half of hits.
                if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                    dajitexiao(xueji1, 0, 195, -5, 1.5f);
                    dajitexiao(xueji2, 0, 185, 0, 1.5f);
                    // chuxue runs only in some branches. In attack2 and several air attacks, only
                    // the two blood prefabs spawn.
                    xueji3.GetComponent<xueji1>().chuxue(gameObject);
                }
            }
            //普通攻击2
            else if (gameObject.GetComponent<HouziAnimation>().target.GetComponent<PersonAttack>().state == PersonAttack.Hero_Attack.attack2)
            {
                mintime = 0.2f;
                // z = 4 applies to the air flinch. A normal grounded hit lowers it to 2 before
                // Houzihit2, so ground knockback is half the air one.
                z = 4;

                if (GetComponent<CharacterController>().isGrounded)
                {
                    if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<HouziAnimation>().state == HouziAnimation.Hero_State.jumpluodi)
                    {
                        Houzihit7();
                    }
                    else
                    {
                        z = 2;
                        Houzihit2();
                    }
                }
                else
                {
                    Houzihit7();
                }


                dajitexiao(texiao1, 0, 0, 15, 1.5f);
                if (UnityEngine.Random.Range(0, 10) < 5)
                    {

                    dajitexiao(xueji1, 0, 85, -5, 1.5f);
                    dajitexiao(xueji2, 0, 95, 0, 1.5f);
                }
            }
            //普通攻击3
            else if (gameObject.GetComponent<HouziAnimation>().target.GetComponent<PersonAttack>().state == PersonAttack.Hero_Attack.attack3)
            {

                mintime = 0.3f;
                // z = 10 drives the air flinch. A normal grounded hit drops it to 3 for hit3.
                z = 10;
                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 6f);
                if (GetComponent<CharacterController>().isGrounded)
                {
                    if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<HouziAnimation>().state == HouziAnimation.Hero_State.jumpluodi)
                    {
                        Houzihit6();
                    }
                    else
                    {
                        z = 3;
                        Houzihit3();
                    }
                }
                else
                {
                    Houzihit6();
                }


                dajitexiao(texiao1, 0, 0, -55, 1.5f);
                if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                    dajitexiao(xueji1, 86, 135, 55, 1.5f);
                    dajitexiao(xueji2, 178, 135, 55, 1.5f);
                    xueji3.GetComponent<xueji1>().chuxue(gameObject);
                }
            }
            //普通攻击4
            else if (gameObject.GetComponent<HouziAnimation>().target.GetComponent<PersonAttack>().state == PersonAttack.Hero_Attack.attack4)
            {
                // attack4 strikes several times. Each timing window on the target's putonggongji_4
                // clip picks its own reaction, and the windows do not overlap, so one contact
                // matches at most one. A contact outside every window still shakes the camera,
                // costs life and uses the 0.1 s cooldown.
                mintime = 0.1f;
                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 3f);
                // First strike window, target clip time 0.12 to 0.32.
                if (gameObject.GetComponent<HouziAnimation>().target.GetComponent<Animation>()["putonggongji_4"].time > 0.12f && gameObject.GetComponent<HouziAnimation>().target.GetComponent<Animation>()["putonggongji_4"].time < 0.32f)
                {
                    // z = 0.01 makes the push negligible: -0.0002 per 0.02 s step.
                    z = 0.01f;
                    if (GetComponent<CharacterController>().isGrounded)
                    {

                        if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<HouziAnimation>().state == HouziAnimation.Hero_State.jumpluodi)
                        {
                            Houzihit7();
                        }
                        else
                        {
                            Houzihit1();
                        }
                    }
                    else
                    {
                        Houzihit7();
                    }


                    dajitexiao(texiao1, 0, 0, 25, 1.5f);
                    dajitexiao(xueji1, 0, 195, -5, 1.5f);
                    dajitexiao(xueji2, 0, 185, 0, 1.5f);
                }
                // Second window, 0.42 to 0.62. It alternates to hit2 on the ground and hit6 in the
                // air, with a chance of blood.
                if (gameObject.GetComponent<HouziAnimation>().target.GetComponent<Animation>()["putonggongji_4"].time > 0.42f && gameObject.GetComponent<HouziAnimation>().target.GetComponent<Animation>()["putonggongji_4"].time < 0.62f)
                {
                    z = 0.01f;
                    if (GetComponent<CharacterController>().isGrounded)
                    {

                        if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<HouziAnimation>().state == HouziAnimation.Hero_State.jumpluodi)
                        {
                            Houzihit6();
                        }
                        else
                        {
                            Houzihit2();
                        }
                    }
                    else
                    {
                        Houzihit6();
                    }

                    
                    dajitexiao(texiao1, 0, 0, -15, 1.5f);
                    if (UnityEngine.Random.Range(0, 10) < 5)
                        {

                        dajitexiao(xueji1, 0, 85, -5, 1.5f);
                        dajitexiao(xueji2, 0, 95, 0, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                }
                // Third window, 0.72 to 0.92, repeating the first window's choices.
                if (gameObject.GetComponent<HouziAnimation>().target.GetComponent<Animation>()["putonggongji_4"].time > 0.72f && gameObject.GetComponent<HouziAnimation>().target.GetComponent<Animation>()["putonggongji_4"].time < 0.92f)
                {
                    z = 0.01f;
                    if (GetComponent<CharacterController>().isGrounded)
                    {

                        if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<HouziAnimation>().state == HouziAnimation.Hero_State.jumpluodi)
                        {
                            Houzihit7();
                        }
                        else
                        {
                            Houzihit1();
                        }
                    }
                    else
                    {
                        Houzihit7();
                    }


                    dajitexiao(texiao1, 0, 0, 25, 1.5f);
                    dajitexiao(xueji1, 0, 195, -5, 1.5f);
                    dajitexiao(xueji2, 0, 185, 0, 1.5f);
                }
                // Closing strike, 1.2 to 1.4. Real knockback returns with z = 4, plus a second,
                // stronger shake on top of the branch-wide one.
                if (gameObject.GetComponent<HouziAnimation>().target.GetComponent<Animation>()["putonggongji_4"].time > 1.2f && gameObject.GetComponent<HouziAnimation>().target.GetComponent<Animation>()["putonggongji_4"].time < 1.4f)
                {
                    z = 4;
                    if (GetComponent<CharacterController>().isGrounded)
                    {

                        if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<HouziAnimation>().state == HouziAnimation.Hero_State.jumpluodi)
                        {
                            Houzihit6();
                        }
                        else
                        {
                            Houzihit2();
                        }
                    }
                    else
                    {
                        Houzihit6();
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 6f);
                    dajitexiao(texiao1, 0, 0, -35, 1.5f);
                    if (UnityEngine.Random.Range(0, 10) < 5)
                        {

                        dajitexiao(xueji1, 0, 85, -5, 1.5f);
                        dajitexiao(xueji2, 0, 95, 0, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                }
            }
            //普通攻击5
            else if (gameObject.GetComponent<HouziAnimation>().target.GetComponent<PersonAttack>().state == PersonAttack.Hero_Attack.attack5)
            {

                // Heavy finisher. The 0.5 s cooldown is the longest here, and hit10 is always used
                // whether grounded or not.
                mintime = 0.5f;
                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 8f);
                // Time.timeScale is global, so this slows every scaled system, including this
                // component's animations and cooldown.
                Time.timeScale = 0.3f;
                z = 6;
                Houzihit10();
                dajitexiao(texiao1, 0, 0, -55, 1.5f);
                dajitexiao(xueji1, 86, 135, 55, 1.5f);
                dajitexiao(xueji2, 178, 135, 55, 1.5f);
                xueji3.GetComponent<xueji1>().chuxue(gameObject);
            }
            else if (gameObject.GetComponent<HouziAnimation>().target.GetComponent<PersonAttack>().state == PersonAttack.Hero_Attack.dmshangtiao1)
            {
                // Ground launcher. y = 1 and z = 1 give the full launch arc from hitfukong's bands
                // with a light push.
                mintime = 0.3f;
               
                y = 1f;
                z = 1;
                
                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 5f);
                Houzihitfukong();
                dajitexiao(texiao1, 0, 0, 88, 2.5f);
               
                dajitexiao(xueji1, 86, 135, 55, 2.5f);
                dajitexiao(xueji2, 178, 135, 55, 2.5f);
                xueji3.GetComponent<xueji1>().chuxue(gameObject);
            }
            else if (gameObject.GetComponent<HouziAnimation>().target.GetComponent<PersonAttack>().state == PersonAttack.Hero_Attack.dmshangtiao2)
            {
                mintime = 0.3f;
              
                // Weaker lift than dmshangtiao1. At a 0.02 s step the first band gives 0.222 per
                // step instead of 0.37. The effects spawn much higher.
                y = 0.6f;
                z = 1.23f;
                Houzihitfukong();
                dajitexiao(texiao1, 0, 0, 55, 6f);
                if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                    dajitexiao(xueji1, 86, 135, 55, 7f);
                    dajitexiao(xueji2, 178, 135, 55, 7f);
                    xueji3.GetComponent<xueji1>().chuxue(gameObject);
                }
            }
            else if (gameObject.GetComponent<HouziAnimation>().target.GetComponent<PersonAttack>().state == PersonAttack.Hero_Attack.dmhuali2)
            {

                // Defaults for dmhuali2, used when the contact falls outside the launch window.
                z = 3.5f;
                y = 0.5f;
                // Integer range 0 to 2, used below to vary the reaction.
                int i = UnityEngine.Random.Range(0, 3);
                mintime = 0.1f;
                //地面放空中滑力技能
                if (gameObject.GetComponent<HouziAnimation>().target.GetComponent<Animation>()["dimianhualijineng_2"].time > 1.55f && gameObject.GetComponent<HouziAnimation>().target.GetComponent<Animation>()["dimianhualijineng_2"].time < 1.80f)
                {
                    // Late contacts, 1.55 to 1.80 s into the target's clip, launch with no push
                    // and a low arc, in slow motion.
                    z = 0;
                    y = 0.4f;
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 5f);
                    Time.timeScale = 0.3f;
                    Houzihitfukong();
                }
                else
                {
                    if (GetComponent<CharacterController>().isGrounded)
                    {
                        if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<HouziAnimation>().state == HouziAnimation.Hero_State.jumpluodi)
                        {
                            // i values 0 and 2 both give hit7, so the landing-window flinch is
                            // hit7 two times in three and hit6 once.
                            if (i == 0)
                                Houzihit7();
                            else if (i == 1)
                                Houzihit6();
                            else if (i == 2)
                                Houzihit7();
                        }
                        else
                        {
                            // Ordinary grounded hits use z = 3, and i picks hit1, hit2 or hit3
                            // with equal chance.
                            z = 3;
                            if (i == 0)
                                Houzihit1();
                            else if (i == 1)
                                Houzihit2();
                            else if (i == 2)
                                Houzihit3();
                        }
                    }
                    else
                    {
                        if (i == 0)
                            Houzihit7();
                        else if (i == 1)
                            Houzihit6();
                        else if (i == 2)
                            Houzihit7();
                    }


                   
                }
                
                    // Effects spawn for every dmhuali2 contact, launch or not.
                    dajitexiao(texiao1, 0, 0, 5, 1.5f);
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0, 75, -5, 1.5f);
                        dajitexiao(xueji2, 0, 85, 0, 1.5f);
                    xueji3.GetComponent<xueji1>().chuxue(gameObject);
                }
            }
            else if (gameObject.GetComponent<HouziAnimation>().target.GetComponent<PersonAttack>().state == PersonAttack.Hero_Attack.dmhuali3)
            {
                // dmhuali3 does not reset y at the start, so outside the bands below, y keeps the
                // value from the previous hit.
                z = 5;
               
                int i = UnityEngine.Random.Range(0, 3);
                mintime = 0.1f;
                if (gameObject.GetComponent<HouziAnimation>().target.GetComponent<Animation>()["kongzhonghualijineng_3"].time > 1.75f && gameObject.GetComponent<HouziAnimation>().target.GetComponent<Animation>()["kongzhonghualijineng_3"].time < 2f)
                {
                    // A contact 1.75 to 2 s into the target's clip launches with a low arc, no
                    // push and slow motion.
                    y = (0.4f);
                    z = 0;
                    Time.timeScale = 0.3f;
                    Houzihitfukong();
                }
                else
                    {
                    // Earlier bands drive the body down harder as the move progresses. y = -2, -6
                    // and -12 flip hit6 and hit7's movey sign, as the y field describes.
                    if (gameObject.GetComponent<HouziAnimation>().target.GetComponent<Animation>()["kongzhonghualijineng_3"].time > 0.4f && gameObject.GetComponent<HouziAnimation>().target.GetComponent<Animation>()["kongzhonghualijineng_3"].time < 0.8f)
                    {
                        y = -2;
                        // Pulls only when the target's y is above its PersonAnimation.height. With
                        // a 0.02 s step the Lerp factor is 2, and Vector3.Lerp clamps it to 1, so
                        // the body snaps onto target_ren in one call.
                        if (gameObject.GetComponent<HouziAnimation>().target.transform.position.y > gameObject.GetComponent<HouziAnimation>().target.GetComponent<PersonAnimation>().height)
                            transform.position = Vector3.Lerp(transform.position, target_ren.position, Time.deltaTime * 100f);
                    }
                    else if (gameObject.GetComponent<HouziAnimation>().target.GetComponent<Animation>()["kongzhonghualijineng_3"].time > 0.8f && gameObject.GetComponent<HouziAnimation>().target.GetComponent<Animation>()["kongzhonghualijineng_3"].time < 1.2f)
                    {
                        y = -6;
                    }
                    else if (gameObject.GetComponent<HouziAnimation>().target.GetComponent<Animation>()["kongzhonghualijineng_3"].time > 1.2f && gameObject.GetComponent<HouziAnimation>().target.GetComponent<Animation>()["kongzhonghualijineng_3"].time < 1.65f)
                    {
                        y = -12;
                    }
                    // Same two-in-three hit7 split as dmhuali2, used on the ground and in the air
                    // alike for these bands.
                    if (i == 0)
                            Houzihit7();
                        else if (i == 1)
                            Houzihit6();
                        else if (i == 2)
                            Houzihit7();
                    }
                    
               
                dajitexiao(texiao1, 0, 0, -55, 2.5f);
                if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                    dajitexiao(xueji1, 86, 135, 55, 2.5f);
                    dajitexiao(xueji2, 178, 135, 55, 2.5f);
                    xueji3.GetComponent<xueji1>().chuxue(gameObject);
                }
            }
            //气斩 frontrightarm  18  frontrightforearm  19  j_main_r_hand  47 23 48  右手
            else if (gameObject.GetComponent<HouziAnimation>().target.GetComponent<PersonAttack>().state == PersonAttack.Hero_Attack.qishou1_2)
            {

                // y = 0 freezes hit6 and hit7 vertical motion, leaving only the z push.
                y = 0;
                z = 3.5f;
                mintime = 0.1f;
                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 4f);
                if (GetComponent<CharacterController>().isGrounded)
                {

                    if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<HouziAnimation>().state == HouziAnimation.Hero_State.jumpluodi)
                    {
                        Houzihit7();
                    }
                    else if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        // When the landing window does not apply, a grounded hit picks hit1 or
                        // hit2 with even odds.
                        Houzihit1();
                    }
                    else
                    {
                        Houzihit2();
                    }
                }
                else
                {
                    Houzihit6();
                }


                dajitexiao(texiao1, 0, 0, -55, 1.5f);
                if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                    dajitexiao(xueji1, 86, 135, 55, 1.5f);
                    dajitexiao(xueji2, 178, 135, 55, 1.5f);
                    xueji3.GetComponent<xueji1>().chuxue(gameObject);
                }
            }
            //斩 frontleftarm  21 frontleftforearm  22  j_main_l_hand  58 59 25 左手
            else if (gameObject.GetComponent<HouziAnimation>().target.GetComponent<PersonAttack>().state == PersonAttack.Hero_Attack.qishou2)
            {
                
                // Left-hand counterpart to qishou1_2. It always gives hit3 on the ground, with a
                // weaker push and a longer cooldown.
                y = 0;
                z = 1;
                mintime = 0.3f;
                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 4f);
                if (GetComponent<CharacterController>().isGrounded)
                {
                    if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<HouziAnimation>().state == HouziAnimation.Hero_State.jumpluodi)
                    {
                        Houzihit7();
                    }
                    else
                    {
                        Houzihit3();
                    }
                }
                else
                {
                    Houzihit6();
                }


                dajitexiao(texiao1, 0, 0, -55, 1.5f);
                if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                    dajitexiao(xueji1, 86, 135, 55, 1.5f);
                    dajitexiao(xueji2, 178, 135, 55, 1.5f);
                    xueji3.GetComponent<xueji1>().chuxue(gameObject);
                }
            }
            else if (gameObject.GetComponent<HouziAnimation>().target.GetComponent<PersonAttack>().state == PersonAttack.Hero_Attack.dmzhongji3)
            {
                // Same heavy reaction as attack5, with a stronger shake but no slow motion.
                mintime = 0.5f;
                
                z = 6;
                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.6f, 10f);
                Houzihit10();
                dajitexiao(texiao1, 0, 0, -5, 1.5f);
                dajitexiao(xueji1, 0, 195, -5, 1.5f);
                dajitexiao(xueji2, 0, 185, 0, 1.5f);
                xueji3.GetComponent<xueji1>().chuxue(gameObject);
            }
            else if (gameObject.GetComponent<HouziAnimation>().target.GetComponent<PersonAttack>().state == PersonAttack.Hero_Attack.kongshangtiao)
            {
                // Air launcher. y = 1.5 gives 0.555 of lift per 0.02 s step in the first band, the
                // strongest launch set in this method.
                y = 1.5f;
                z = 3.5f;
                mintime = 0.3f;
                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 5f);
                Houzihitfukong();
                dajitexiao(texiao1, 0, 0, 88, 5.5f);
                dajitexiao(xueji1, 86, 135, 55, 5.5f);
                dajitexiao(xueji2, 178, 135, 55, 5.5f);
            }
            else if (gameObject.GetComponent<HouziAnimation>().target.GetComponent<PersonAttack>().state == PersonAttack.Hero_Attack.kongattack1)
            {
                // Air juggle. The pull below keeps the body under the airborne target between
                // hits.
                mintime = 0.1f;
                z = 1f;
                y = 0.5f;
                Houzihit6();
                if (gameObject.GetComponent<HouziAnimation>().target.transform.position.y > gameObject.GetComponent<HouziAnimation>().target.GetComponent<PersonAnimation>().height)
                    transform.position = Vector3.Lerp(transform.position, target_ren.position, Time.deltaTime * 100f);
                dajitexiao(texiao1, 0, 0, -5, 1.5f);
                if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                    dajitexiao(xueji1, 0, 195, -5, 1.5f);
                    dajitexiao(xueji2, 0, 185, 0, 1.5f);
                }
            }
            else if (gameObject.GetComponent<HouziAnimation>().target.GetComponent<PersonAttack>().state == PersonAttack.Hero_Attack.kongattack2)
            {
                // Second juggle hit. It alternates to hit7 with half the push of kongattack1.
                mintime = 0.1f;
                z = 0.5f;
                y= 0.5f;
                Houzihit7();
                if (gameObject.GetComponent<HouziAnimation>().target.transform.position.y > gameObject.GetComponent<HouziAnimation>().target.GetComponent<PersonAnimation>().height)
                    transform.position = Vector3.Lerp(transform.position, target_ren.position, Time.deltaTime * 100f);
                dajitexiao(texiao1, 0, 0, -20, 1.5f);
                if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                    dajitexiao(xueji1, 0, 85, -5, 1.5f);
                    dajitexiao(xueji2, 0, 95, 0, 1.5f);
                }
            }
            else if (gameObject.GetComponent<HouziAnimation>().target.GetComponent<PersonAttack>().state == PersonAttack.Hero_Attack.kongattack3)
            {
                // Third juggle hit, with no pull, so the body stays wherever the flinch leaves it.
                mintime = 0.1f;
                z = 0.5f;
                y = 0.5f;
                Houzihit6();
                dajitexiao(texiao1, 0, 0, 35, 1.5f);
                if (UnityEngine.Random.Range(0, 10) < 5)
                    {

                    dajitexiao(xueji1, 0, 85, -5, 1.5f);
                    dajitexiao(xueji2, 0, 95, 0, 1.5f);
                }
            }
            else if (gameObject.GetComponent<HouziAnimation>().target.GetComponent<PersonAttack>().state == PersonAttack.Hero_Attack.konghuali2)
            {
                // Defaults for konghuali2. The pull runs before the window check, so the body is
                // pulled even on the launching contact.
                z = 3;
                y = (0.5f);
                int i = UnityEngine.Random.Range(0, 3);
                mintime = 0.1f;
                if (gameObject.GetComponent<HouziAnimation>().target.transform.position.y > gameObject.GetComponent<HouziAnimation>().target.GetComponent<PersonAnimation>().height)
                    transform.position = Vector3.Lerp(transform.position, target_ren.position, Time.deltaTime * 100f);
                //空中放华力2技能
                if (gameObject.GetComponent<HouziAnimation>().target.GetComponent<Animation>()["kongzhonghualijineng_2"].time > 1.65f && gameObject.GetComponent<HouziAnimation>().target.GetComponent<Animation>()["kongzhonghualijineng_2"].time < 1.85f)
                {
                    // A contact 1.65 to 1.85 s into the target's clip launches with y = 0.8 and
                    // slow motion.
                    y = (0.8f);
                    z = 0;
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 5f);
                    Time.timeScale = 0.3f;
                    Houzihitfukong();
                }
                else
                {
                    if (GetComponent<CharacterController>().isGrounded)
                    {
                        if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<HouziAnimation>().state == HouziAnimation.Hero_State.jumpluodi)
                        {
                            if (i == 0)
                                Houzihit7();
                            else if (i == 1)
                                Houzihit6();
                            else if (i == 2)
                                Houzihit7();
                        }
                        else
                        {
                            z = 3;
                            if (i == 0)
                                Houzihit1();
                            else if (i == 1)
                                Houzihit2();
                            else if (i == 2)
                                Houzihit3();
                        }
                    }
                    else
                    {
                        if (i == 0)
                            Houzihit7();
                        else if (i == 1)
                            Houzihit6();
                        else if (i == 2)
                            Houzihit7();
                    }


                    
                }
                
                    dajitexiao(texiao1, 0, 0, 5, 1.5f);
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0, 75, -5, 1.5f);
                        dajitexiao(xueji2, 0, 85, 0, 1.5f);
                }
            }
            else if (gameObject.GetComponent<HouziAnimation>().target.GetComponent<PersonAttack>().state == PersonAttack.Hero_Attack.konghuali1)
            {
                // Both scales start at 0, and every path below sets them again.
                z = 0;
                y = 0;
                int i = UnityEngine.Random.Range(0, 3);
                // Integer 0 to 349, used as a random rotation in degrees for this hit's effects.
                int j = UnityEngine.Random.Range(0, 350);

                if (gameObject.GetComponent<HouziAnimation>().target.GetComponent<Animation>()["kongzhonghuali_1"].time > 0.2f && gameObject.GetComponent<HouziAnimation>().target.GetComponent<Animation>()["kongzhonghuali_1"].time < 0.6f)
                {
                    // Early contacts, 0.2 to 0.6 s into the target's clip, drive the body with y =
                    // -8, which flips hit6's movey upward, and use a 0.3 s cooldown.
                    mintime = 0.3f;
                    y = (-8);
                    z = 3;
                    Houzihit6();
                    dajitexiao(texiao1, 0, 0, -5, 1.5f);
                    dajitexiao(xueji1, 0, 195, -5, 1.5f);
                    dajitexiao(xueji2, 0, 185, 0, 1.5f);
                }
                else
                {
                    mintime = 0.1f;
                    y = (2);
                    z = 0;
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 3f);
                    // A Lerp factor of 200 × step clamps to 1 for any step of 0.005 s or longer,
                    // snapping the body onto target_ren.
                    if (gameObject.GetComponent<HouziAnimation>().target.transform.position.y > gameObject.GetComponent<HouziAnimation>().target.GetComponent<PersonAnimation>().height)
                        transform.position = Vector3.Lerp(transform.position, target_ren.position, Time.deltaTime * 200f);

                    if (GetComponent<CharacterController>().isGrounded)
                    {
                        if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<HouziAnimation>().state == HouziAnimation.Hero_State.jumpluodi)
                        {
                            if (i == 0)
                                Houzihit7();
                            else if (i == 1)
                                Houzihit6();
                            else if (i == 2)
                                Houzihit7();
                        }
                        else
                        {
                            z = 0;
                            if (i == 0)
                                Houzihit1();
                            else if (i == 1)
                                Houzihit2();
                            else if (i == 2)
                                Houzihit3();
                        }
                    }
                    else
                    {
                        if (i == 0)
                            Houzihit7();
                        else if (i == 1)
                            Houzihit6();
                        else if (i == 2)
                            Houzihit7();
                    }


                    // j spins the hit effect around z, and the blood prefabs below around y, so
                    // repeated hits scatter.
                    dajitexiao(texiao1, 0, 0, j, 1.5f);
                    if (UnityEngine.Random.Range(0, 10) < 5)
                        {

                        dajitexiao(xueji1, 0, j, -5, 1.5f);
                        dajitexiao(xueji2, 0, j, 0, 1.5f);
                    }
                   
                }
            }
            else if (gameObject.GetComponent<HouziAnimation>().target.GetComponent<PersonAttack>().state == PersonAttack.Hero_Attack.konghuali1_2)
            {

                // Low launch with no push and slow motion at 0.4, slightly less slow than the 0.3
                // used elsewhere.
                y = 0.3f;
                z = 0;
                mintime = 0.3f;
                Houzihitfukong();
                Time.timeScale = 0.4f;
                dajitexiao(texiao1, 0, 0, -5, 1.5f);
                dajitexiao(xueji1, 0, 195, -5, 1.5f);
                dajitexiao(xueji2, 0, 185, 0, 1.5f);
            }
            else if (gameObject.GetComponent<HouziAnimation>().target.GetComponent<PersonAttack>().state == PersonAttack.Hero_Attack.kongqishou_1)
            {

                // Air energy strike. y = 2 makes hit6 and hit7 drop the body twice as fast as the
                // usual 0.5 during their 0.1 s movement window.
                y = 2;
                z = 3.5f;
                mintime = 0.1f;
                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 4f);
                if (gameObject.GetComponent<HouziAnimation>().target.transform.position.y > gameObject.GetComponent<HouziAnimation>().target.GetComponent<PersonAnimation>().height)
                    transform.position = Vector3.Lerp(transform.position, target_ren.position, Time.deltaTime * 200f);
                if (GetComponent<CharacterController>().isGrounded)
                {

                    if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<HouziAnimation>().state == HouziAnimation.Hero_State.jumpluodi)
                    {
                        Houzihit7();
                    }
                    else if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        Houzihit1();
                    }
                    else
                    {
                        Houzihit2();
                    }
                }
                else
                {
                    // In the air, hit6 and hit7 are equally likely.
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        Houzihit6();
                    }
                    else
                    {
                        Houzihit7();
                    }
                }




                dajitexiao(texiao1, 0, 0, -55, 1.5f);
                if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                    dajitexiao(xueji1, 86, 135, 55, 1.5f);
                    dajitexiao(xueji2, 178, 135, 55, 1.5f);
                    xueji3.GetComponent<xueji1>().chuxue(gameObject);
                }
            }
            //大招
            else if (gameObject.GetComponent<HouziAnimation>().target.GetComponent<PersonAttack>().state == PersonAttack.Hero_Attack.dazhao1_1)
            {
                // Ultimate multi-strike. Its windows are read from the target's putonggongji_4
                // clip, the same clip and timings as attack4.
                mintime = 0.1f;
            
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 3f);
                    // First window, 0.12 to 0.32, with negligible push.
                    if (gameObject.GetComponent<HouziAnimation>().target.GetComponent<Animation>()["putonggongji_4"].time > 0.12f && gameObject.GetComponent<HouziAnimation>().target.GetComponent<Animation>()["putonggongji_4"].time < 0.32f)
                    {
                        z = 0.01f;
                    if (GetComponent<CharacterController>().isGrounded)
                    {

                        if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<HouziAnimation>().state == HouziAnimation.Hero_State.jumpluodi)
                        {
                            Houzihit7();
                        }
                        else
                        {
                            Houzihit1();
                        }
                    }
                    else
                    {
                        Houzihit7();
                    }


                    dajitexiao(texiao1, 0, 0, 25, 1.5f);
                        dajitexiao(xueji1, 0, 195, -5, 1.5f);
                        dajitexiao(xueji2, 0, 185, 0, 1.5f);
                }
                    // Second window, 0.42 to 0.62: hit2 or hit6, with a chance of blood.
                    if (gameObject.GetComponent<HouziAnimation>().target.GetComponent<Animation>()["putonggongji_4"].time > 0.42f && gameObject.GetComponent<HouziAnimation>().target.GetComponent<Animation>()["putonggongji_4"].time < 0.62f)
                    {
                        z = 0.01f;
                    if (GetComponent<CharacterController>().isGrounded)
                    {

                        if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<HouziAnimation>().state == HouziAnimation.Hero_State.jumpluodi)
                        {
                            Houzihit6();
                        }
                        else
                        {
                            Houzihit2();
                        }
                    }
                    else
                    {
                        Houzihit6();
                    }
                     


                    dajitexiao(texiao1, 0, 0, -15, 1.5f);
                        if (UnityEngine.Random.Range(0, 10) < 5)
                        {

                            dajitexiao(xueji1, 0, 85, -5, 1.5f);
                            dajitexiao(xueji2, 0, 95, 0, 1.5f);
                            xueji3.GetComponent<xueji1>().chuxue(gameObject);
                        }
                }
                    // Third window, 0.72 to 0.92: hit1 or hit7 again.
                    if (gameObject.GetComponent<HouziAnimation>().target.GetComponent<Animation>()["putonggongji_4"].time > 0.72f && gameObject.GetComponent<HouziAnimation>().target.GetComponent<Animation>()["putonggongji_4"].time < 0.92f)
                    {
                        z = 0.01f;
                    if (GetComponent<CharacterController>().isGrounded)
                    {

                        if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<HouziAnimation>().state == HouziAnimation.Hero_State.jumpluodi)
                        {
                            Houzihit7();
                        }
                        else
                        {
                            Houzihit1();
                        }
                    }
                    else
                    {
                        Houzihit7();
                    }


                    dajitexiao(texiao1, 0, 0, 25, 1.5f);
                        dajitexiao(xueji1, 0, 195, -5, 1.5f);
                        dajitexiao(xueji2, 0, 185, 0, 1.5f);
                }
                    if (gameObject.GetComponent<HouziAnimation>().target.GetComponent<Animation>()["putonggongji_4"].time > 1.2f && gameObject.GetComponent<HouziAnimation>().target.GetComponent<Animation>()["putonggongji_4"].time < 1.4f)
                    {
                        // Instead of attack4's closing knockback, the last strike launches with a
                        // low arc (y = 0.2) and z = 2.
                        z = 2;
                    y = (0.2f);
                        Houzihitfukong();

                        dajitexiao(texiao1, 0, 0, -35, 1.5f);
                        if (UnityEngine.Random.Range(0, 10) < 5)
                        {

                            dajitexiao(xueji1, 0, 85, -5, 1.5f);
                            dajitexiao(xueji2, 0, 95, 0, 1.5f);
                            xueji3.GetComponent<xueji1>().chuxue(gameObject);
                        }
                }
            }
            //大招2
            else if (gameObject.GetComponent<HouziAnimation>().target.GetComponent<PersonAttack>().state == PersonAttack.Hero_Attack.dazhao1_2)
            {
                // A small negative y makes hit7's brief vertical motion point the other way.
                mintime = 0.1f;
                z = 1;
                y = (-0.1f);

                Houzihit7();

                dajitexiao(texiao1, 0, 0, 15, 1.5f);
                if (UnityEngine.Random.Range(0, 10) < 5)
                    {

                    dajitexiao(xueji1, 0, 85, -5, 1.5f);
                    dajitexiao(xueji2, 0, 95, 0, 1.5f);
                }
            }
            //大招3
            else if (gameObject.GetComponent<HouziAnimation>().target.GetComponent<PersonAttack>().state == PersonAttack.Hero_Attack.dazhao1_3)
            {
                // hit6 with y = -0.3, three times dazhao1_2's reversed vertical motion, plus a
                // shake.
                mintime = 0.1f;
                z = 1;
                y = (-0.3f);
                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 3f);
                Houzihit6();
                dajitexiao(texiao1, 0, 0, -55, 1.5f);
                if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                    dajitexiao(xueji1, 86, 135, 55, 1.5f);
                    dajitexiao(xueji2, 178, 135, 55, 1.5f);
                    xueji3.GetComponent<xueji1>().chuxue(gameObject);
                }
            }
            //大招4
            else if (gameObject.GetComponent<HouziAnimation>().target.GetComponent<PersonAttack>().state == PersonAttack.Hero_Attack.dazhao1_4)
            {
                // No push, and y = -3 gives hit7 the strongest reversed vertical motion of the
                // ultimate stages.
                mintime = 0.1f;
                z = 0;
                y = (-3f);
                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 3f);
                Houzihit7();
                dajitexiao(texiao1, 0, 0, -55, 1.5f);
                if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                    dajitexiao(xueji1, 86, 135, 55, 1.5f);
                    dajitexiao(xueji2, 178, 135, 55, 1.5f);
                    xueji3.GetComponent<xueji1>().chuxue(gameObject);
                }
            }

            // Runs after the branch chain for every accepted Bone01 contact, including ones whose
            // state matched no branch or fell outside every timing window.
            life -= 10;
            if (life <= 0)
            {
                // Grounded deaths spawn siwang and airborne ones siwangkong, both 0.5 above the
                // body.
                if (GetComponent<CharacterController>().isGrounded)
                    dajitexiao(siwang, 0, 195, -5, 0.5f);
                else
                    dajitexiao(siwangkong, 0, 195, -5, 0.5f);
                // Clears the static guai.chouhen value.
                guai.chouhen = 0;
                // The object is moved far out of the scene instead of destroyed, so its components
                // stay alive.
                gameObject.transform.position = new Vector3(10000, -10000, 100000);
            }
        }
        //下劈
        if (other.gameObject.name == "xiapitarget")
        {
          
            // Not gated by tmpd, so every entry counts. It still closes the gate, which delays the
            // next Bone01 or jianqi1 hit.
            tmpd = false;
            tm = 0;

            PersonAttack.dazhong = true;
            mintime = 0.3f;
            // The smash reaction starts only while the target is in kongxiapi_2 or its
            // PersonAnimation reports xiapiluodi. Otherwise the entry just costs life.
            if (gameObject.GetComponent<HouziAnimation>().target.GetComponent<PersonAttack>().state == PersonAttack.Hero_Attack.kongxiapi_2 || gameObject.GetComponent<HouziAnimation>().target.GetComponent<PersonAnimation>().state == PersonAnimation.Hero_State.xiapiluodi)
            {
                Houzihitxiapi();
            }
            // Life drops on every xiapitarget entry, whether or not the smash reaction started.
            life -= 10;
            if (life <= 0)
            {
                if (GetComponent<CharacterController>().isGrounded)
                    dajitexiao(siwang, 0, 195, -5, 0.5f);
                else
                    dajitexiao(siwangkong, 0, 195, -5, 0.5f);
                guai.chouhen = 0;

                gameObject.transform.position = new Vector3(10000, -10000, 100000);

            }
        }
        //剑气
        if (other.gameObject.name == "jianqi1" && tmpd)
        {
            // jianqi1 contacts always launch, with a medium arc (y = 0.5, z = 1), whatever the
            // target's state.
            tmpd = false;
            tm = 0;

            PersonAttack.dazhong = true;
            mintime = 0.3f;
            y = 0.5f;
            z = 1;
            Houzihitfukong();
            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 8f);
            dajitexiao(texiao1, 0, 0, -55, 3.5f);
            // Values 5 to 9 pass, so blood appears on half of these hits, the same odds as the < 5
            // checks elsewhere.
            if (UnityEngine.Random.Range(0, 10) > 4)
            {
                dajitexiao(xueji1, 86, 135, 55, 3.5f);
                dajitexiao(xueji2, 178, 135, 55, 3.5f);
                xueji3.GetComponent<xueji1>().chuxue(gameObject);
            }
            life -= 10;
            if (life <= 0)
            {
                if (GetComponent<CharacterController>().isGrounded)
                    dajitexiao(siwang, 0, 195, -5, 0.5f);
                else
                    dajitexiao(siwangkong, 0, 195, -5, 0.5f);
                guai.chouhen = 0;
                gameObject.transform.position = new Vector3(10000, -10000, 100000);

            }
        }
        
    }
    /// <summary>
    /// Spawns an effect prefab above this object, turned by an extra Euler offset on top of its own
    /// rotation. The x, y and z parameters here hide the knockback fields.
    /// </summary>
    void dajitexiao(GameObject texiao,float x,float y,float z,float posy)
    {
        // Offsets are added in Euler degrees. A body facing (0, 90, 0) with offset (0, 195, -5)
        // gives (0, 285, -5).
        Vector3 tt = transform.rotation.eulerAngles;

        tt += new Vector3(x, y, z);
        // The rotation goes through the cc field, which is overwritten on every call before use.
        cc.eulerAngles = tt;
        // The instance is not kept, so how long it lasts is left to the prefab. posy 1.5 places it
        // 1.5 units above the object's pivot.
        Instantiate(texiao, transform.position + new Vector3(0, posy, 0), cc);
    }
    /// <summary>
    /// Scratch rotation used only by dajitexiao.
    /// </summary>
    Quaternion cc;

   
}
