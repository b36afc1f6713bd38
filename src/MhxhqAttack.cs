/*
 * Runs a per-physics-tick state machine of attack moves for a character whose top-level state
 * lives in the sibling MhxhqAnimation component. FixedUpdate first clears effects, weapon objects
 * and colliders and restores the body renderers whenever that state is not attack, then
 * AttackUpdate dispatches on the local state field to one method per move. Each move cross-fades
 * its clip and reads the clip's time to decide turning, the movey/movez values written into
 * MhxhqAnimation, a playback speed scaled by zhuangtai.hard, and which effects are shown. Near the
 * clip end a move either assigns another value to state, chaining for example attack4_1 into
 * attack4_1run and then attack4_2 or attack3, or sets MhxhqAnimation back to idle. The static
 * MhxhqHit.life is read to pick follow-ups and is raised during attack3_xunhuan.
 */
using UnityEngine;

public class MhxhqAttack : MonoBehaviour
{
    /// <summary>
    /// Each value has a method of the same name, and AttackUpdate calls that method every physics
    /// tick while MhxhqAnimation reports attack; a move ends either by assigning another value here
    /// or by setting MhxhqAnimation back to idle.
    /// </summary>
    public enum Hero_Attack
    {
        attack1,
        attack2,
        attack3,
        attack3_xunhuan,
        attack3_2,
        attack4_1,
        attack4_1run,
        attack4_2,
        attack5,
        fangyu,
        houkongfan,
        qiankongfan,
        dazhao,
        xiren1,
        xiren2,
        xiren3
    }
    /// <summary>
    /// Effect objects for attack1 and attack2; each move turns its own on past 0.5 s of clip time,
    /// and FixedUpdate turns both off whenever the character is not attacking.
    /// </summary>
    public GameObject gongji1texiao;
    public GameObject gongji2texiao;

    /// <summary>
    /// Current move; it keeps its value between attack sessions, so the move left here runs again
    /// the next time MhxhqAnimation enters attack unless it is reassigned first.
    /// </summary>
    public Hero_Attack state;

    /// <summary>
    /// Its BoxCollider is enabled only during the 2 to 2.2 s window of gongji04 in attack4_2 and is
    /// disabled on every other path.
    /// </summary>
    public GameObject suishiwuqi;

    public GameObject bodycaizhi;
    /// <summary>
    /// Renderers hidden during the 0.2 to 0.7 s window of houkongfan and qiankongfan and re-enabled
    /// on the other paths.
    /// </summary>
    public GameObject[] body;

    public GameObject zhuarentarget;
    public GameObject zhuarenfeng;
    public GameObject wuqi;
    /// <summary>
    /// Counts completed gongji03_xunhuan loops; attack3 resets it to 0 on every tick.
    /// </summary>
    private int zhuarennum = 0;
    public GameObject hongwu;

    /// <summary>
    /// Seconds spent in attack4_1run, cleared when attack4_1 hands over; the run gives up once it
    /// passes 3.
    /// </summary>
    private float runtime = 0;

    public GameObject wuqizhuaren;

    /// <summary>
    /// Counts gongji05_2 loops in xiren2; xiren1 and xiren3 reset it to 0 each tick, and xiren2
    /// leaves once the count passes 7.
    /// </summary>
    int xirennum = 0;
    // Use this for initialization
    void Start()
    {
        // The first attack session starts with attack1.
        state = Hero_Attack.attack1;
    }

    void FixedUpdate()
    {
        // This branch and the next clear the same effects, weapon objects and colliders, so any
        // MhxhqAnimation state other than attack, hit included, leaves none of them active going
        // into AttackUpdate.
        if (gameObject.GetComponent<MhxhqAnimation>().state == MhxhqAnimation.Hero_State.hit)
        {
            for (int i = 0; i < body.Length; i++)
            {
                body[i].GetComponent<SkinnedMeshRenderer>().enabled = true;
            }
            wuqi.SetActive(false);
            wuqizhuaren.SetActive(false);
            hongwu.GetComponent<ParticleSystem>().Stop();
            gongji1texiao.SetActive(false);
            gongji2texiao.SetActive(false);
            suishiwuqi.GetComponent<BoxCollider>().enabled = false;
            zhuarenfeng.SetActive(false);
            zhuarentarget.SetActive(false);

        }
        else if (gameObject.GetComponent<MhxhqAnimation>().state != MhxhqAnimation.Hero_State.attack)
        {
            for (int i = 0; i < body.Length; i++)
            {
                body[i].GetComponent<SkinnedMeshRenderer>().enabled = true;
            }
            wuqi.SetActive(false);
            wuqizhuaren.SetActive(false);
            hongwu.GetComponent<ParticleSystem>().Stop();
            gongji1texiao.SetActive(false);
            gongji2texiao.SetActive(false);
            suishiwuqi.GetComponent<BoxCollider>().enabled = false;
            zhuarenfeng.SetActive(false);
            zhuarentarget.SetActive(false);
        }
        // Renderers are restored before AttackUpdate runs. houkongfan is excluded so its hide
        // window holds, while qiankongfan hides them again inside AttackUpdate in the same tick.
        if (gameObject.GetComponent<MhxhqAnimation>().state == MhxhqAnimation.Hero_State.attack && state != Hero_Attack.houkongfan)
        {
            for (int i = 0; i < body.Length; i++)
            {
                body[i].GetComponent<SkinnedMeshRenderer>().enabled = true;
            }
        }
        // Runs after the resets above, so an object a move turns on in this tick stays on until a
        // later tick turns it off.
        AttackUpdate();
    }
    void AttackUpdate()
    {
        // Moves only run while MhxhqAnimation reports attack; a move that sets that state to idle
        // stops the dispatch from the next tick.
        if (gameObject.GetComponent<MhxhqAnimation>().state == MhxhqAnimation.Hero_State.attack)
        {
            switch (state)
            {
                case Hero_Attack.attack1:
                    attack1();
                    break;
                case Hero_Attack.attack2:
                    attack2();
                    break;
                case Hero_Attack.attack3:
                    attack3();
                    break;
                case Hero_Attack.attack3_xunhuan:
                    attack3_xunhuan();
                    break;
                case Hero_Attack.attack3_2:
                    attack3_2();
                    break;
                case Hero_Attack.attack4_1:
                    attack4_1();
                    break;
                case Hero_Attack.attack4_1run:
                    attack4_1run();
                    break;
                case Hero_Attack.attack4_2:
                    attack4_2();
                    break;
                case Hero_Attack.attack5:
                    attack5();
                    break;
                case Hero_Attack.fangyu:
                    fangyu();
                    break;
                case Hero_Attack.houkongfan:
                    houkongfan();
                    break;
                case Hero_Attack.qiankongfan:
                    qiankongfan();
                    break;
                case Hero_Attack.dazhao:
                    dazhao();
                    break;
                case Hero_Attack.xiren1:
                    xiren1();
                    break;
                case Hero_Attack.xiren2:
                    xiren2();
                    break;
                case Hero_Attack.xiren3:
                    xiren3();
                    break;

            }
        }
    }
    /// <summary>
    /// 左挥刀攻击
    /// </summary>
    void attack1()
    {
        // CrossFade is called every tick, and the clip's own time drives every check below, so the
        // move's phases follow the animation rather than a separate timer.
        gameObject.GetComponent<Animation>().CrossFade("gongji01", 0.2f);
        if (gameObject.GetComponent<Animation>()["gongji01"].time < 1)
        {
            GetComponent<MhxhqAnimation>().zhuan();
        }

        GetComponent<MhxhqAnimation>().movez = 0;
        // Slows the first 0.75 s of the clip by zhuangtai.hard: at speed 0.3 (hard 1) that stretch
        // takes 0.75 / 0.3 = 2.5 s, at 0.5 it takes 1.5 s and at 0.8 about 0.94 s. Any hard value
        // other than 1 or 2 gets 0.8.
        if (gameObject.GetComponent<Animation>()["gongji01"].time > 0 && gameObject.GetComponent<Animation>()["gongji01"].time < 0.75f)
        {
            if (zhuangtai.hard == 1)
            {
                gameObject.GetComponent<Animation>()["gongji01"].speed = 0.3f;
            }
            else if (zhuangtai.hard == 2)
            {
                gameObject.GetComponent<Animation>()["gongji01"].speed = 0.5f;
            }
            else
            {
                gameObject.GetComponent<Animation>()["gongji01"].speed = 0.8f;
            }

        }
        else
        {
            gameObject.GetComponent<Animation>()["gongji01"].speed = 1f;
            GetComponent<MhxhqAnimation>().movez = 0;
            GetComponent<MhxhqAnimation>().movey = 0;
        }

        // End thresholds are measured back from the clip length and moved earlier by fps.ccyanchi;
        // with a 2 s clip and an offset of 0.05, this check passes after 1.55 s and the idle
        // switch below after 1.8 s.
        if (gameObject.GetComponent<Animation>()["gongji01"].time > gameObject.GetComponent<Animation>()["gongji01"].length - 0.4f - fps.ccyanchi)
        {
            gongji1texiao.SetActive(false);
        }


        if (gameObject.GetComponent<Animation>()["gongji01"].time > gameObject.GetComponent<Animation>()["gongji01"].length - 0.15f - fps.ccyanchi)
        {
            GetComponent<MhxhqAnimation>().movez = 0;
            GetComponent<MhxhqAnimation>().movey = 0;
            // Returning to idle ends the move, and the next FixedUpdate then clears the effects.
            gameObject.GetComponent<MhxhqAnimation>().state = MhxhqAnimation.Hero_State.idle;
        }
        if (gameObject.GetComponent<Animation>()["gongji01"].time > 0.5f)
        {
            gongji1texiao.SetActive(true);
        }
    }
    /// <summary>
    /// 右挥刀攻击
    /// </summary>
    void attack2()
    {
        gameObject.GetComponent<Animation>().CrossFade("gongji02", 0.2f);
        // Speed is only set before 0.85 s and has no reset branch, so the clip keeps its
        // hard-based speed (0.5, 0.65 or 0.9) for the rest of its run.
        if (gameObject.GetComponent<Animation>()["gongji02"].time < 0.85f)
        {
            GetComponent<MhxhqAnimation>().zhuan();
            if (zhuangtai.hard == 1)
            {
                gameObject.GetComponent<Animation>()["gongji02"].speed = 0.5f;
            }
            else if (zhuangtai.hard == 2)
            {
                gameObject.GetComponent<Animation>()["gongji02"].speed = 0.65f;
            }
            else
            {
                gameObject.GetComponent<Animation>()["gongji02"].speed = 0.9f;
            }
        }
        GetComponent<MhxhqAnimation>().movez = 0;
        if (gameObject.GetComponent<Animation>()["gongji02"].time > 1.4f && gameObject.GetComponent<Animation>()["gongji02"].time < 1.6f)
        {
            // A small per-tick movey step applies only between 1.4 and 1.6 s; outside that window
            // both movement values are zeroed.
            GetComponent<MhxhqAnimation>().movey = Time.deltaTime * 1;
        }
        else
        {
            GetComponent<MhxhqAnimation>().movez = 0;
            GetComponent<MhxhqAnimation>().movey = 0;
        }

        if (gameObject.GetComponent<Animation>()["gongji02"].time > gameObject.GetComponent<Animation>()["gongji02"].length - 0.15f - fps.ccyanchi)
        {
            gameObject.GetComponent<MhxhqAnimation>().state = MhxhqAnimation.Hero_State.idle;
        }

        if (gameObject.GetComponent<Animation>()["gongji02"].time > 0.5f)
        {
            gongji2texiao.SetActive(true);
        }

        // The effect turns on after 0.5 s and off in the last 0.5 s plus fps.ccyanchi. This check
        // runs after the activation above, so in that end window the effect ends the tick off.
        if (gameObject.GetComponent<Animation>()["gongji02"].time > gameObject.GetComponent<Animation>()["gongji02"].length - 0.5f - fps.ccyanchi)
        {
            gongji2texiao.SetActive(false);
        }
    }

    /// <summary>
    /// 二刀斩
    /// </summary>
    void attack3()
    {
        // zhuarennum is zeroed on every tick of this move, not only on entry.
        zhuarennum = 0;
        gameObject.GetComponent<Animation>().CrossFade("gongji03_1", 0.2f);
        // Before the last 0.7 s plus fps.ccyanchi the clip runs faster by hard (1.3, 1.5 or 1.7),
        // and a hard outside 1 to 3 keeps the current speed; the final stretch plays at 1.
        if (gameObject.GetComponent<Animation>()["gongji03_1"].time < gameObject.GetComponent<Animation>()["gongji03_1"].length - 0.7f - fps.ccyanchi)
        {
            if (zhuangtai.hard == 1)
            {
                gameObject.GetComponent<Animation>()["gongji03_1"].speed = 1.3f;
            }
            else if (zhuangtai.hard == 2)
            {
                gameObject.GetComponent<Animation>()["gongji03_1"].speed = 1.5f;
            }
            else if (zhuangtai.hard == 3)
            {
                gameObject.GetComponent<Animation>()["gongji03_1"].speed = 1.7f;
            }
        }
        else
        {
            gameObject.GetComponent<Animation>()["gongji03_1"].speed = 1f;
        }
        GetComponent<MhxhqAnimation>().zhuan();

        // Downward movey and forward movez only apply while time is between 0.8 and 2 s; outside
        // that window the else branch below overwrites both with 0.
        GetComponent<MhxhqAnimation>().movey = -Time.deltaTime * 2;
        GetComponent<MhxhqAnimation>().movez = Time.deltaTime * 5; 
        if (gameObject.GetComponent<Animation>()["gongji03_1"].time > 2.5f)
        {
        }
        if (gameObject.GetComponent<Animation>()["gongji03_1"].time > 0.8f && gameObject.GetComponent<Animation>()["gongji03_1"].time < 2)
        {
        }
        else
        {
            GetComponent<MhxhqAnimation>().movey = 0;
            GetComponent<MhxhqAnimation>().movez = 0;
        }

        if (gameObject.GetComponent<Animation>()["gongji03_1"].time > gameObject.GetComponent<Animation>()["gongji03_1"].length - 0.3f - fps.ccyanchi)
        {
            // The weapon and its collider come on in the last 0.3 s, and xixue's xixuetime is
            // reset on every tick in that window.
            wuqi.SetActive(true);
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<xixue>().xixuetime = 0;
        }
        if (gameObject.GetComponent<Animation>()["gongji03_1"].time > gameObject.GetComponent<Animation>()["gongji03_1"].length - 0.1f - fps.ccyanchi)
        {
            zhuarennum = 0;
            // The move hands over to attack3_2 instead of ending, so the animation state stays
            // attack.
            state = Hero_Attack.attack3_2;            
        }
    }

    /// <summary>
    /// Each tick raises MhxhqHit.life by a hard-based rate up to a cap. On hard 2 at a 0.02 s fixed
    /// step it adds 80 × 0.02 = 1.6, so from 890 it passes 900 on the seventh tick and is clamped
    /// back to 900 on the eighth.
    /// </summary>
    void attack3_xunhuan()//抓人循环状态
    {

        // The weapon object stays visible during the loop, but its collider is off.
        wuqi.GetComponent<BoxCollider>().enabled = false;

        if (zhuangtai.hard == 1)
        {
            if (MhxhqHit.life < 800)
            {
                MhxhqHit.life = MhxhqHit.life + Time.deltaTime * 60;
            }
            else
            {
                MhxhqHit.life = 800;
            }
        }
        else if (zhuangtai.hard == 2)
        {
            if (MhxhqHit.life < 900)
            {
                MhxhqHit.life = MhxhqHit.life + Time.deltaTime * 80;
            }
            else
            {
                MhxhqHit.life = 900;
            }
        }
        else if (zhuangtai.hard == 3)
        {
            if (MhxhqHit.life < 1000)
            {
                MhxhqHit.life = MhxhqHit.life + Time.deltaTime * 120;
            }
            else
            {
                MhxhqHit.life = 1000;
            }
        }



        wuqi.SetActive(true);
        gameObject.GetComponent<Animation>().CrossFade("gongji03_xunhuan", 0.2f);
        if (gameObject.GetComponent<Animation>()["gongji03_xunhuan"].time < 0.2f)
        {
        }

        // The speed is fixed at 0.25 for every hard value. When the loop clip nears its end the
        // count rises and the move hands over to attack3_2.
        gameObject.GetComponent<Animation>()["gongji03_xunhuan"].speed = 0.25f;
        GetComponent<MhxhqAnimation>().movey = 0;
        GetComponent<MhxhqAnimation>().movez = 0;
        if (gameObject.GetComponent<Animation>()["gongji03_xunhuan"].time > gameObject.GetComponent<Animation>()["gongji03_xunhuan"].length - 0.1f - fps.ccyanchi)
        {
            zhuarennum++;
            state = Hero_Attack.attack3_2;
        }
    }

    void attack3_2()
    {
        gameObject.GetComponent<Animation>().CrossFade("gongji03_2", 0.2f);

        // Turning is allowed only in the first 0.3 s; after that the weapon shown by attack3 is
        // hidden.
        if (gameObject.GetComponent<Animation>()["gongji03_2"].time < 0.3f)
        {
            GetComponent<MhxhqAnimation>().zhuan();
        }
        else
        {
            wuqi.SetActive(false);
        }

        // movey rises every tick, and after 0.1 s a negative movez of 3 × deltaTime per tick moves
        // the character back until the clip ends.
        GetComponent<MhxhqAnimation>().movey = Time.deltaTime * 1;
        if (gameObject.GetComponent<Animation>()["gongji03_2"].time > 0.1f)
        {
            GetComponent<MhxhqAnimation>().movez = -Time.deltaTime * 3;
        }

        if (gameObject.GetComponent<Animation>()["gongji03_2"].time > gameObject.GetComponent<Animation>()["gongji03_2"].length - 0.1f - fps.ccyanchi)
        {
            gameObject.GetComponent<MhxhqAnimation>().state = MhxhqAnimation.Hero_State.idle;
        }
    }

    void attack4_1()
    {
        gameObject.GetComponent<Animation>().CrossFade("gongji4_1", 0.2f);
        // In the 2 to 2.2 s window the clip slows by hard and a camera shake is requested on every
        // tick. At speed 0.1 (hard 1) that 0.2 s of clip lasts 2 s, and a hard outside 1 to 3
        // keeps speed 1.
        if (gameObject.GetComponent<Animation>()["gongji4_1"].time > 2 && gameObject.GetComponent<Animation>()["gongji4_1"].time < 2.2f)
        {
            if (zhuangtai.hard == 1)
            {
                gameObject.GetComponent<Animation>()["gongji4_1"].speed = 0.1f;
            }
            else if (zhuangtai.hard == 2)
            {
                gameObject.GetComponent<Animation>()["gongji4_1"].speed = 0.3f;
            }
            else if (zhuangtai.hard == 3)
            {
                gameObject.GetComponent<Animation>()["gongji4_1"].speed = 0.5f;
            }
            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 0.2f,2.5f);
        }
        else
        {
            gameObject.GetComponent<Animation>()["gongji4_1"].speed = 1f;
        }
        if (gameObject.GetComponent<Animation>()["gongji4_1"].time < 8.1f)
        {
            GetComponent<MhxhqAnimation>().zhuan();
        }
        GetComponent<MhxhqAnimation>().movey = -Time.deltaTime * 3;
        if (gameObject.GetComponent<Animation>()["gongji4_1"].time > 0 && gameObject.GetComponent<Animation>()["gongji03_2"].time < 1.5f)
        {
            GetComponent<MhxhqAnimation>().movez = Time.deltaTime * 0;
        }
        else
        {
            GetComponent<MhxhqAnimation>().movez = 0;
        }
        // At the clip end the run phase starts with runtime cleared, so attack4_1run gets a fresh
        // 3 s budget.
        if (gameObject.GetComponent<Animation>()["gongji4_1"].time > gameObject.GetComponent<Animation>()["gongji4_1"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Attack.attack4_1run;
            runtime = 0;
        }
        // Play is called on every tick after 1.7 s. The particles are stopped by attack4_1run's
        // timeout, by attack4_2's end, or by FixedUpdate once the character leaves attack.
        if (gameObject.GetComponent<Animation>()["gongji4_1"].time > 1.7f)
        {
            hongwu.GetComponent<ParticleSystem>().Play();
        }
    }

    /// <summary>
    /// Chases the target with the walk clip. movez per tick scales with hard (2.5, 3.5 or 4.5 ×
    /// deltaTime), and a hard outside 1 to 3 keeps whatever movez was last set.
    /// </summary>
    void attack4_1run()
    {
        gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
        if (gameObject.GetComponent<Animation>()["zouqian"].time < 8.1f)
        {
            GetComponent<MhxhqAnimation>().zhuan();
        }
        GetComponent<MhxhqAnimation>().movey = -Time.deltaTime * 2;

        if (zhuangtai.hard == 1)
        {
            GetComponent<MhxhqAnimation>().movez = Time.deltaTime * 2.5f;
        }
        else if (zhuangtai.hard == 2)
        {
            GetComponent<MhxhqAnimation>().movez = Time.deltaTime * 3.5f;
        }
        else if (zhuangtai.hard == 3)
        {
            GetComponent<MhxhqAnimation>().movez = Time.deltaTime * 4.5f;
        }
        gameObject.GetComponent<Animation>()["zouqian"].speed = 1.2f;
        // runtime adds each tick's deltaTime; after more than 3 s without reaching the target the
        // particles stop and the character returns to idle.
        runtime += Time.deltaTime;
        if (runtime > 3)
        {
            hongwu.GetComponent<ParticleSystem>().Stop();
            gameObject.GetComponent<MhxhqAnimation>().state = MhxhqAnimation.Hero_State.idle;
        }
        else
        {
            // Within 1 unit of MhxhqAnimation's target the follow-up depends on MhxhqHit.life.
            // Above 600 it goes to attack4_2 with gongji04 set to 1 s; otherwise attack3 resumes
            // at 2.3 s into gongji03_1, past its opening.
            if (Vector3.Distance(gameObject.transform.position, gameObject.GetComponent<MhxhqAnimation>().target.position) < 1)
            {
                if (MhxhqHit.life > 600)//长距离重击
                {
                    state = Hero_Attack.attack4_2;
                    gameObject.GetComponent<Animation>()["gongji04"].time = 1;
                }
                else
                {
                    state = Hero_Attack.attack3;
                    gameObject.GetComponent<Animation>()["gongji03_1"].time = 2.3f;
                }                
            }
        }
    }

    void attack4_2()
    {
        // attack4_1run sets this clip's time to 1 before handing over, so the first call finds it
        // already past the turning window.
        gameObject.GetComponent<Animation>().CrossFade("gongji04", 0.2f);
        if (gameObject.GetComponent<Animation>()["gongji04"].time < 0.1f)
        {
            GetComponent<MhxhqAnimation>().zhuan();
        }

        // wuqizhuaren is shown between 0.2 and 1.9 s and hidden after 1.9 s; before 0.2 s neither
        // check changes it.
        if (gameObject.GetComponent<Animation>()["gongji04"].time > 0.2f && gameObject.GetComponent<Animation>()["gongji04"].time < 1.9f)
        {
            wuqizhuaren.SetActive(true);
        }
        if (gameObject.GetComponent<Animation>()["gongji04"].time > 1.9f)
        {
            wuqizhuaren.SetActive(false);
        }
        if (gameObject.GetComponent<Animation>()["gongji04"].time > 0 && gameObject.GetComponent<Animation>()["gongji04"].time < 1.5f)
        {
            GetComponent<MhxhqAnimation>().movez = Time.deltaTime * 0;
        }
        else
        {
            GetComponent<MhxhqAnimation>().movez = 0;
        }
        if (gameObject.GetComponent<Animation>()["gongji04"].time > gameObject.GetComponent<Animation>()["gongji04"].length - 0.1f - fps.ccyanchi)
        {
            hongwu.GetComponent<ParticleSystem>().Stop();
            gameObject.GetComponent<MhxhqAnimation>().state = MhxhqAnimation.Hero_State.idle;
        }

        // The BoxCollider of suishiwuqi is active only between 2 and 2.2 s. Every other tick
        // disables it and sets Time.timeScale back to 1, and that value is global to the whole
        // scene.
        if (gameObject.GetComponent<Animation>()["gongji04"].time > 2 && gameObject.GetComponent<Animation>()["gongji04"].time < 2.2f)
        {
            suishiwuqi.GetComponent<BoxCollider>().enabled = true;
            suishiwuqi.GetComponent<BoxCollider>().size = new Vector3(1, 1, 1);
            
        }
        else
        {
            Time.timeScale = 1;

            suishiwuqi.GetComponent<BoxCollider>().enabled = false;
            suishiwuqi.GetComponent<BoxCollider>().size = new Vector3(1, 1, 1);
            
        }
    }

    void attack5()
    {
        // Turning continues until 2.1 s and a downward movey of 5 × deltaTime applies throughout;
        // speed stays 1 and movez 0 in either branch below, so only the clip end decides when the
        // move leaves.
        gameObject.GetComponent<Animation>().CrossFade("gongji05", 0.2f);
        if (gameObject.GetComponent<Animation>()["gongji05"].time < 2.1f)
        {
            GetComponent<MhxhqAnimation>().zhuan();
        }
        GetComponent<MhxhqAnimation>().movey = -Time.deltaTime * 5;
        if (gameObject.GetComponent<Animation>()["gongji05"].time > 0 && gameObject.GetComponent<Animation>()["gongji05"].time < 2)
        {
            GetComponent<MhxhqAnimation>().movez = Time.deltaTime * 0;
            gameObject.GetComponent<Animation>()["gongji05"].speed = 1f;
        }
        else
        {
            GetComponent<MhxhqAnimation>().movez = 0;
            gameObject.GetComponent<Animation>()["gongji05"].speed = 1f;
        }

        if (gameObject.GetComponent<Animation>()["gongji05"].time > gameObject.GetComponent<Animation>()["gongji05"].length - 0.1f - fps.ccyanchi)
        {
            gameObject.GetComponent<MhxhqAnimation>().state = MhxhqAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// A negative movez of 6 × deltaTime per tick over the first 0.9 s moves the character back,
    /// while the renderers are hidden from 0.2 to 0.7 s. FixedUpdate skips its renderer restore for
    /// this move, so the hide holds.
    /// </summary>
    void houkongfan()
    {
        gameObject.GetComponent<Animation>().CrossFade("kongzhongzhengtuo", 0.2f);
        if (gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time < 0.2f)
        {
            GetComponent<MhxhqAnimation>().zhuan();
        }
        if(gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time > 0 && gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time < 0.9f)
        {
            GetComponent<MhxhqAnimation>().movez = Time.deltaTime * -6;
        }
        else
        {
            GetComponent<MhxhqAnimation>().movez = 0;
        }
        if(gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time > 0.2f && gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time < 0.7f)
        {
            for(int i = 0; i < body.Length;i++)
            {
                body[i].GetComponent<SkinnedMeshRenderer>().enabled = false;
            }
        }
        else
        {
            for (int i = 0; i < body.Length; i++)
            {
                body[i].GetComponent<SkinnedMeshRenderer>().enabled = true;
            }
        }
        // At the end the next move is picked by a roll and by distance. Random.Range(0, 10)
        // returns 0 to 9, so the checks below 6 / 8 / 10 pass 60% / 80% / 100% of the time on hard
        // 1 / 2 / 3. A failed roll returns to idle. Between 7 and 20 units the fighter uses
        // attack1 or attack2 with even odds. Between 0 and 7 units it uses attack4_1. At exactly 7
        // units or at 20 units or more, hard 3 returns to idle, while hard 1 or 2 (or a hard value
        // other than 1 to 3) changes nothing and the state stays houkongfan.
        if (gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time > gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].length - 0.1f-fps.ccyanchi)
        {
            // Distance is taken to MhxhqCaozuo's target, both here and in qiankongfan, while
            // attack4_1run uses MhxhqAnimation's target.
            float mm = Vector3.Distance(gameObject.transform.position, gameObject.GetComponent<MhxhqCaozuo>().target.position);
            if (zhuangtai.hard == 1)
            {
                if (Random.Range(0, 10) < 6)
                {
                    if (mm > 7 && mm < 20)
                    {
                        if (Random.Range(0, 10) < 5)
                        {
                            state = Hero_Attack.attack1;

                        }
                        else
                        {
                            state = Hero_Attack.attack2;
                        }
                    }
                    else if (mm > 0 && mm < 7)
                    {
                        state = Hero_Attack.attack4_1;
                    }
                }
                else
                {
                    gameObject.GetComponent<MhxhqAnimation>().state = MhxhqAnimation.Hero_State.idle;
                }

            }
            else if (zhuangtai.hard == 2)
            {
                if (Random.Range(0, 10) < 8)
                {
                    if (mm > 7 && mm < 20)
                    {
                        if (Random.Range(0, 10) < 5)
                        {
                            state = Hero_Attack.attack1;

                        }
                        else
                        {
                            state = Hero_Attack.attack2;
                        }
                    }
                    else if (mm > 0 && mm < 7)
                    {
                        state = Hero_Attack.attack4_1;
                    }
                }
                else
                {
                    gameObject.GetComponent<MhxhqAnimation>().state = MhxhqAnimation.Hero_State.idle;
                }
            }
            else if (zhuangtai.hard == 3)
            {
                if (Random.Range(0, 10) < 10)
                {
                    if (mm > 7 && mm < 20)
                    {
                        if (Random.Range(0, 10) < 5)
                        {
                            state = Hero_Attack.attack1;

                        }
                        else
                        {
                            state = Hero_Attack.attack2;
                        }
                    }
                    else if (mm > 0 && mm < 7)
                    {
                        state = Hero_Attack.attack4_1;
                    }
                    else
                    {
                        gameObject.GetComponent<MhxhqAnimation>().state = MhxhqAnimation.Hero_State.idle;
                    }
                }
                else
                {
                    gameObject.GetComponent<MhxhqAnimation>().state = MhxhqAnimation.Hero_State.idle;
                }
            }





            // Renderers are restored on every outcome of the end check, including the cases where
            // the state stays houkongfan.
            for (int i = 0; i < body.Length; i++)
            {
                body[i].GetComponent<SkinnedMeshRenderer>().enabled = true;
            }
        }
    }
    /// <summary>
    /// Closes in rather than backing off: between 0.2 and 0.9 s, while the character is more than 3
    /// units from the target, its position lerps by 16 × deltaTime of the remaining gap per tick.
    /// At a 0.02 s step that is 0.32, so a 10-unit gap shrinks to 6.8 after one tick.
    /// </summary>
    void qiankongfan()
    {
        gameObject.GetComponent<Animation>().CrossFade("kongzhongzhengtuo", 0.2f);
        if (gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time < 0.2f)
        {
            GetComponent<MhxhqAnimation>().zhuan();
        }
        if (gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time > 0.2f && gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time < 0.9f)
        {
            float mm = Vector3.Distance(gameObject.transform.position, gameObject.GetComponent<MhxhqCaozuo>().target.position);
            if (mm > 3)
            {
                gameObject.transform.position = Vector3.Lerp(gameObject.transform.position, gameObject.GetComponent<MhxhqCaozuo>().target.position, Time.deltaTime * 8 * 2);
            }
        }
        else
        {
            GetComponent<MhxhqAnimation>().movez = 0;
        }
        if (gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time > 0.2f && gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time < 0.7f)
        {
            for (int i = 0; i < body.Length; i++)
            {
                body[i].GetComponent<SkinnedMeshRenderer>().enabled = false;
            }
        }
        else
        {
            for (int i = 0; i < body.Length; i++)
            {
                body[i].GetComponent<SkinnedMeshRenderer>().enabled = true;
            }
        }
        // A roll passes 60%, 80% or 100% of the time on hard 1, 2 or 3. A pass with a distance
        // between 0 and 10 units selects attack4_1 and returns before the renderer restore, and a
        // failed roll goes to idle. A pass at 10 units or more, or a hard outside 1 to 3, leaves
        // the state at qiankongfan.
        if (gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time > gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].length - 0.1f - fps.ccyanchi)
        {
            float mm = Vector3.Distance(gameObject.transform.position, gameObject.GetComponent<MhxhqCaozuo>().target.position);
            if (zhuangtai.hard == 1)
            {
                if (Random.Range(0, 10) < 6)
                {
                    if (mm > 0 && mm < 10)
                    {
                       
                            state = Hero_Attack.attack4_1;
                            return;
                                                          
                    }                                      
                }
                else
                {
                    gameObject.GetComponent<MhxhqAnimation>().state = MhxhqAnimation.Hero_State.idle;
                }

            }
            else if (zhuangtai.hard == 2)
            {
                if (Random.Range(0, 10) < 8)
                {
                    if (mm > 0 && mm < 10)
                    {

                        state = Hero_Attack.attack4_1;
                        return;

                    }
                }
                else
                {
                    gameObject.GetComponent<MhxhqAnimation>().state = MhxhqAnimation.Hero_State.idle;
                }
            }
            else if (zhuangtai.hard == 3)
            {
                if (Random.Range(0, 10) < 10)
                {
                    if (mm > 0 && mm < 10)
                    {

                        state = Hero_Attack.attack4_1;
                        return;

                    }
                }
                else
                {
                    gameObject.GetComponent<MhxhqAnimation>().state = MhxhqAnimation.Hero_State.idle;
                }
            }





            // Reached only when no attack4_1 hand-over happened. After a hand-over, FixedUpdate
            // restores the renderers on the next tick because the new move is not houkongfan.
            for (int i = 0; i < body.Length; i++)
            {
                body[i].GetComponent<SkinnedMeshRenderer>().enabled = true;
            }
        }
    }
    void fangyu()
    {
        // Plays the clip at speed 1 with no forward movement and a downward movey of 5 ×
        // deltaTime, turning only in the first 0.2 s.
        gameObject.GetComponent<Animation>().CrossFade("fangyu", 0.2f);
        if (gameObject.GetComponent<Animation>()["fangyu"].time < 0.2f)
        {
            GetComponent<MhxhqAnimation>().zhuan();
        }
        GetComponent<MhxhqAnimation>().movey = -Time.deltaTime * 5;
        GetComponent<MhxhqAnimation>().movez = 0;
        gameObject.GetComponent<Animation>()["fangyu"].speed = 1f;
        if (gameObject.GetComponent<Animation>()["fangyu"].time > gameObject.GetComponent<Animation>()["fangyu"].length - 0.1f-fps.ccyanchi)
        {
            gameObject.GetComponent<MhxhqAnimation>().state = MhxhqAnimation.Hero_State.idle;
        }
    }
    void dazhao()
    {
        // Sets MhxhqAnimation back to idle in the same call, so AttackUpdate runs this move for a
        // single tick per entry.
        gameObject.GetComponent<Animation>().CrossFade("gongji05_2", 0.2f);
        GetComponent<MhxhqAnimation>().zhuan();
        GetComponent<MhxhqAnimation>().movey = 0;
        GetComponent<MhxhqAnimation>().movez = 0;
        gameObject.GetComponent<Animation>()["gongji05_2"].speed = 1f;
        gameObject.GetComponent<MhxhqAnimation>().state = MhxhqAnimation.Hero_State.idle;
    }

    void xiren1()
    {
        gameObject.GetComponent<Animation>().CrossFade("gongji05_1", 0.2f);       
        GetComponent<MhxhqAnimation>().zhuan();
        GetComponent<MhxhqAnimation>().movey = 0;
        GetComponent<MhxhqAnimation>().movez = 0;

        // Hands over to xiren3, not xiren2, when the clip nears its end.
        if (gameObject.GetComponent<Animation>()["gongji05_1"].time > gameObject.GetComponent<Animation>()["gongji05_1"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Attack.xiren3;
            
        }
        // zhuarentarget comes on in the last 0.3 s plus fps.ccyanchi. Before that the speed is set
        // to 0.4 + 0.5 × hard, giving 0.9, 1.4 and 1.9 on hard 1, 2 and 3, and that speed carries
        // through the final stretch.
        if (gameObject.GetComponent<Animation>()["gongji05_1"].time > gameObject.GetComponent<Animation>()["gongji05_1"].length - 0.3f - fps.ccyanchi)
        {
            zhuarentarget.SetActive(true);
        }
        else
        {
            gameObject.GetComponent<Animation>()["gongji05_1"].speed = 0.4f+ zhuangtai.hard*0.5f;
        }


        // xirennum is zeroed on every tick here.
        xirennum = 0;
    }

    void xiren2()
    {
        // Plays gongji05_2 as a loop at speed 1 with no movement.
        gameObject.GetComponent<Animation>().CrossFade("gongji05_2", 0.2f);

        if (gameObject.GetComponent<Animation>()["gongji05_2"].time < 0.3f)
        {
        }


        GetComponent<MhxhqAnimation>().movey = 0;
        GetComponent<MhxhqAnimation>().movez = 0;

        gameObject.GetComponent<Animation>()["gongji05_2"].speed = 1f;       
        
        // At the end the clip time is rewound to 0 so the clip loops. xirennum passes 7 on the
        // eighth completed loop, and only then does the move switch to xiren3.
        if (gameObject.GetComponent<Animation>()["gongji05_2"].time > gameObject.GetComponent<Animation>()["gongji05_2"].length - 0.1f - fps.ccyanchi)
        {
            xirennum++;
            gameObject.GetComponent<Animation>()["gongji05_2"].time = 0;
            if (xirennum > 7)
            {
                state = Hero_Attack.xiren3;
            }
        }
        // zhuarenfeng is kept active on every tick of the loop; xiren3 and FixedUpdate turn it
        // off.
        if (!zhuarenfeng.activeSelf)
        {
            zhuarenfeng.SetActive(true);
        }
       
    }

    /// <summary>
    /// Clears the xiren objects and the loop counter on every tick, then returns to idle when
    /// gongji05_3 nears its end.
    /// </summary>
    void xiren3()
    {
        gameObject.GetComponent<Animation>().CrossFade("gongji05_3", 0.2f);

        if (gameObject.GetComponent<Animation>()["gongji05_3"].time < 0.3f)
        {
        }


        GetComponent<MhxhqAnimation>().movey = 0;
        GetComponent<MhxhqAnimation>().movez = 0;

        gameObject.GetComponent<Animation>()["gongji05_3"].speed = 1f;

        if (gameObject.GetComponent<Animation>()["gongji05_3"].time > gameObject.GetComponent<Animation>()["gongji05_3"].length - 0.1f - fps.ccyanchi)
        {
            gameObject.GetComponent<MhxhqAnimation>().state = MhxhqAnimation.Hero_State.idle;
        }
        
        zhuarentarget.SetActive(false);
        xirennum = 0;
        zhuarenfeng.SetActive(false);
    }

    void Lookat_Target()
    {

    }
    

}
