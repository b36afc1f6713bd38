/*
 * Runs the companion's attack sequence one physics step at a time. The public state field selects
 * the handler that FixedUpdate calls. Each handler cross-fades its own legacy Animation clip,
 * reads that clip's playback time to set speed and facing, and writes the next state once the time
 * passes an end margin. Another component writes a come state to start a sequence and reads the
 * state back to learn when the companion is free. While a handler's clip time is still early,
 * Lookat_Target turns the companion toward target_guai, so that field must be set before any come
 * or attack state runs.
 */
using UnityEngine;
using DG.Tweening;

/// <summary>
/// Companion state machine driven from FixedUpdate. Each come state plays the flash-in and then
/// moves to its attack. Each attack then moves to shunyi_go, and shunyi_go returns to attack0.
/// welnetro_ai reads attack0 as idle.
/// </summary>
public class WelnetroAttack : MonoBehaviour
{
    public enum Hero_Attack
    {
        attack0,
        attack1,
        attack2,
        attack3,
        attack4,
        shunyi_come1,
        shunyi_come2,
        shunyi_come3,
        shunyi_come4,
        shunyi_go,
    }


    /// <summary>
    /// Written both here and by welnetro_ai. A value written from outside takes effect at the next
    /// FixedUpdate.
    /// </summary>
    public Hero_Attack state;
    public GameObject wuqi;
    /// <summary>
    /// Lookat_Target reads this object's transform directly, so every come and attack state needs
    /// it assigned.
    /// </summary>
    public GameObject target_guai;


    void Start()
    {
        // Starting in attack0 means no clip is driven until other code writes a come state.
        state = Hero_Attack.attack0;
    }

    void FixedUpdate()
    {
        AttackUpdate();
    }

    void AttackUpdate()
    {
        // Each handler calls CrossFade on every step, so the clip keeps playing and its time keeps
        // advancing across steps. That advancing time is what the time checks compare against.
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
            case Hero_Attack.attack4:
                attack4();
                break;
            case Hero_Attack.shunyi_go:
                shunyi_go();
                break;
            case Hero_Attack.shunyi_come1:
                shunyi_come1();
                break;
            case Hero_Attack.shunyi_come2:
                shunyi_come2();
                break;
            case Hero_Attack.shunyi_come3:
                shunyi_come3();
                break;
            case Hero_Attack.shunyi_come4:
                shunyi_come4();
                break;
            // attack0 lands here and drives no clip.
            default:
                break;
        }
    }

    void attack1()
    {
        gameObject.GetComponent<Animation>().CrossFade("putonggongji1", 0.2f);

        if (gameObject.GetComponent<Animation>()["putonggongji1"].time < 0.3f)
        {
            Lookat_Target();
        }
        // Speed bands by clip time: 0.95 up to 0.58 s, then 0.15 in the short window up to about
        // 0.67 s, then 0.75. At speed 0.15, that 0.09 s window takes about 0.6 s of real time.
        if (gameObject.GetComponent<Animation>()["putonggongji1"].time < 0.58f)
        {
            gameObject.GetComponent<Animation>()["putonggongji1"].speed = 0.95f;
        }
        else if (gameObject.GetComponent<Animation>()["putonggongji1"].time >= 0.58f
            && gameObject.GetComponent<Animation>()["putonggongji1"].time < 0.67f)
        {
            gameObject.GetComponent<Animation>()["putonggongji1"].speed = 0.15f;
        }
        else if (gameObject.GetComponent<Animation>()["putonggongji1"].time >= 0.66f)
        {
            gameObject.GetComponent<Animation>()["putonggongji1"].speed = 0.75f;
        }
        // Exit margin: hand over 0.2 s plus fps.ccyanchi before the clip ends. For example, a 1.5
        // s clip with ccyanchi 0 switches to shunyi_go once time passes 1.3.
        if (gameObject.GetComponent<Animation>()["putonggongji1"].time >
            gameObject.GetComponent<Animation>()["putonggongji1"].length - 0.2f - fps.ccyanchi)
        {
            state = Hero_Attack.shunyi_go;
        }
    }

    void attack2()
    {
        gameObject.GetComponent<Animation>().CrossFade("bing3", 0.2f);
        // bing3 plays at 1.5x speed through its first 1.1 s of clip time, then at normal speed.
        if (gameObject.GetComponent<Animation>()["bing3"].time < 1.1f)
        {
            gameObject.GetComponent<Animation>()["bing3"].speed = 1.5f;
        }
        else
        {
            gameObject.GetComponent<Animation>()["bing3"].speed = 1f;
        }

        if (gameObject.GetComponent<Animation>()["bing3"].time < 1.3f)
        {
            Lookat_Target();
        }
        // bing3 leaves a wider 0.8 s margin than the other attacks before moving to shunyi_go.
        if (gameObject.GetComponent<Animation>()["bing3"].time >
            gameObject.GetComponent<Animation>()["bing3"].length - 0.8f - fps.ccyanchi)
        {
            state = Hero_Attack.shunyi_go;
        }
    }

    void attack3()
    {
        gameObject.GetComponent<Animation>().CrossFade("bingwu", 0.2f);

        if (gameObject.GetComponent<Animation>()["bingwu"].time < 0.5f)
        {
            Lookat_Target();
        }
        // bingwu keeps one fixed speed for its whole run, unlike the banded speeds of attack1 and
        // attack2.
        gameObject.GetComponent<Animation>()["bingwu"].speed = 1.05f;
        if (gameObject.GetComponent<Animation>()["bingwu"].time >
            gameObject.GetComponent<Animation>()["bingwu"].length - 0.3f - fps.ccyanchi)
        {
            state = Hero_Attack.shunyi_go;
        }
    }

    void attack4()
    {
        gameObject.GetComponent<Animation>().CrossFade("zhongjieji_dimian", 0.2f);

        if (gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time < 0.35f)
        {
            Lookat_Target();
        }

        if(gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time >
       gameObject.GetComponent<Animation>()["zhongjieji_dimian"].length - 0.3f - fps.ccyanchi)
        {
            state = Hero_Attack.shunyi_go;
        }
    }

    void shunyi_come1()
    {
        gameObject.GetComponent<Animation>().CrossFade("shanxian", 0.2f);
        if (gameObject.GetComponent<Animation>()["shanxian"].time < 0.3f)
        {
            Lookat_Target();
        }

        if (gameObject.GetComponent<Animation>()["shanxian"].time >
            gameObject.GetComponent<Animation>()["shanxian"].length - 0.4f - fps.ccyanchi)
        {
            state = Hero_Attack.attack1;
            // attack1 reads this time on its next step, so putonggongji1 plays from 0.1 s rather
            // than from its start.
            gameObject.GetComponent<Animation>()["putonggongji1"].time = 0.1f;
        }

    }

    void shunyi_come2()
    {
        gameObject.GetComponent<Animation>().CrossFade("shanxian", 0.2f);
        if (gameObject.GetComponent<Animation>()["shanxian"].time < 0.3f)
        {
            Lookat_Target();
        }
        if (gameObject.GetComponent<Animation>()["shanxian"].time >
           gameObject.GetComponent<Animation>()["shanxian"].length - 0.4f - fps.ccyanchi)
        {
            state = Hero_Attack.attack2;

            // bing3 starts 0.15 s in when attack2 takes over.
            gameObject.GetComponent<Animation>()["bing3"].time = 0.15f;

        }

    }

    void shunyi_come3()
    {
        gameObject.GetComponent<Animation>().CrossFade("shanxian", 0.2f);
        if (gameObject.GetComponent<Animation>()["shanxian"].time < 0.3f)
        {
            Lookat_Target();
        }

        // come3 and come4 leave the flash 0.05 s earlier than come1 and come2, with a margin of
        // 0.45 against 0.4.
        if (gameObject.GetComponent<Animation>()["shanxian"].time >
           gameObject.GetComponent<Animation>()["shanxian"].length - 0.45f - fps.ccyanchi)
        {
            state = Hero_Attack.attack3;

            // bingwu starts 0.3 s in when attack3 takes over.
            gameObject.GetComponent<Animation>()["bingwu"].time = 0.3f;

        }

    }

    void shunyi_come4()
    {
        gameObject.GetComponent<Animation>().CrossFade("shanxian", 0.2f);
        if (gameObject.GetComponent<Animation>()["shanxian"].time < 0.3f)
        {
            Lookat_Target();
        }

        if (gameObject.GetComponent<Animation>()["shanxian"].time >
           gameObject.GetComponent<Animation>()["shanxian"].length - 0.45f - fps.ccyanchi)
        {
            state = Hero_Attack.attack4;

            // zhongjieji_dimian starts 0.1 s in when attack4 takes over.
            gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time = 0.1f;

        }


    }

    void shunyi_go()
    {
        gameObject.GetComponent<Animation>().CrossFade("shanxian", 0.2f);
        if (gameObject.GetComponent<Animation>()["shanxian"].time < 0.3f)
        {
            Lookat_Target();
        }

        // shunyi_go keeps the flash almost to its end, with a 0.1 s margin. welnetro_ai also
        // watches this state and switches to attack0 once shanxian passes 0.5 s, so whichever
        // condition is met first ends the sequence.
        if (gameObject.GetComponent<Animation>()["shanxian"].time >
            gameObject.GetComponent<Animation>()["shanxian"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;

            // zhandoudaiji is played directly here so the companion shows the idle pose while
            // welnetro_ai hides it.
            gameObject.GetComponent<Animation>().Play("zhandoudaiji");
        }

    }

    void Lookat_Target()
    {
        // LookAt followed by zeroing x and z keeps only the yaw. The companion therefore turns
        // toward a higher or lower target without tilting.
        gameObject.transform.LookAt(target_guai.transform);
        gameObject.transform.eulerAngles =
            new Vector3(0, gameObject.transform.eulerAngles.y, 0);
    }
}
