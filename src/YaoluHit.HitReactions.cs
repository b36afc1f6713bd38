/*
 * Runs per-frame hit reactions by driving the legacy Animation clips, writing motion into
 * YaoluAnimation's movey/movez and switching states as clips finish. hitxiapi holds a slowed clip
 * while airborne, and on landing sets motion, calls CameraShake.Shake and dajitexiao, then moves
 * to hitfukong. The two guard reactions push back early in their clip, then hand over to
 * guard-attack or idle near the clip end. Houzihitdazhao only sets the hit states; the other Houzi
 * methods are empty.
 */
using DG.Tweening;
using UnityEngine;
public partial class YaoluHit : MonoBehaviour
{
    private void hitxiapi()
    {
        // Speed is set before the cross-fade, so the clip runs at a tenth of its normal rate while
        // the character falls.
        GetComponent<Animation>()["beijidaiji"].speed = 0.1f;
        GetComponent<Animation>().CrossFade("beijidaiji", 0.2f);

        // Turning via zhuan repeats on every frame while the clip time is below 0.2 s.
        if (GetComponent<Animation>()["beijidaiji"].time < 0.2f)
        {
            GetComponent<YaoluAnimation>().zhuan();
        }

        if (GetComponent<CharacterController>().isGrounded)
        {
            y = 0.2f;
            z = 1.8f;
            GetComponent<YaoluAnimation>().movey= 0;
            GetComponent<YaoluAnimation>().movez = 1.8f;
            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3.5f, 7);
            dajitexiao(texiao2, 0, 0, -5, 1.5f);
            dajitexiao(xueji1, 86, 135, 55, 3.5f);
            dajitexiao(xueji2, 178, 135, 55, 3.5f);
            state = Hero_Hit.hitfukong;
        }
        else
        {
            // Airborne fall scales with frame time: at 60 fps this is about -0.97 per frame.
            GetComponent<YaoluAnimation>().movey = -Time.deltaTime * 58;
        }
        
    }
    private void fangyushouji()
    {
        GetComponent<Animation>().Play("fangyu_qingshouji");

        // For the first 0.2 s the clip plays at full speed while turning; after that it runs at
        // 0.7.
        if (GetComponent<Animation>()["fangyu_qingshouji"].time < 0.2f)
        {
            GetComponent<YaoluAnimation>().zhuan();
            GetComponent<Animation>()["fangyu_qingshouji"].speed = 1;
        }
        else
        {
            GetComponent<Animation>()["fangyu_qingshouji"].speed = 0.7f;
        }

        GetComponent<YaoluAnimation>().movey = - Time.deltaTime * 5;

        if (GetComponent<Animation>()["fangyu_qingshouji"].time> 0 && GetComponent<Animation>()["fangyu_qingshouji"].time < 0.1f)
        {
            // Pushback is applied only while the clip time is strictly between 0 and 0.1 s. With z
            // at 1.8 and dt 1/60, movez is about -0.216.
            GetComponent<YaoluAnimation>().movez = - Time.deltaTime * z * 1.2f*6;
        }
        else
        {
            GetComponent<YaoluAnimation>().movez = 0;
        }

        // The exit point is pulled earlier by fps.ccyanchi: with length 1.0 and ccyanchi 0.05 it
        // fires after 0.85 s.
        if (GetComponent<Animation>()["fangyu_qingshouji"].time > GetComponent<Animation>()["fangyu_qingshouji"].length-0.1f-fps.ccyanchi)
        {
            GetComponent<YaoluAnimation>().state = YaoluAnimation.Hero_State.attack;
            GetComponent<YaoluAttack>().state = YaoluAttack.Hero_Attack.fangyu;
        }
    }
    private void fangyuzhongshouji()
    {
        GetComponent<Animation>().Play("fangyu_zhongshouji");

        if (GetComponent<Animation>()["fangyu_zhongshouji"].time < 0.2f)
        {
            GetComponent<YaoluAnimation>().zhuan();
            GetComponent<Animation>()["fangyu_zhongshouji"].speed = 1;
        }
        else if (GetComponent<Animation>()["fangyu_zhongshouji"].time >0.2f&& GetComponent<Animation>()["fangyu_zhongshouji"].time<0.4f)
        {
            GetComponent<Animation>()["fangyu_zhongshouji"].speed = 0.2f;
        }
        else
        {
            GetComponent<Animation>()["fangyu_zhongshouji"].speed = 1.0f;
        }

        GetComponent<YaoluAnimation>().movey = -Time.deltaTime * 5;

        if (GetComponent<Animation>()["fangyu_zhongshouji"].time > 0 && GetComponent<Animation>()["fangyu_zhongshouji"].time < 0.2f)
        {
            GetComponent<YaoluAnimation>().movez = -Time.deltaTime * z * 1.2f * 6;
        }
        else
        {
            GetComponent<YaoluAnimation>().movez = 0;
        }

        // Unlike the light guard hit, this one resets to hit0 and idle rather than to a guard
        // attack.
        if (GetComponent<Animation>()["fangyu_zhongshouji"].time > GetComponent<Animation>()["fangyu_zhongshouji"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            GetComponent<YaoluAnimation>().state = YaoluAnimation.Hero_State.idle;
        }
    }

    public void Houzihit1()
    {
    }
    public void Houzihit2()
    {
    }
    public void Houzihit3()
    {
    }
    public void Houzihit10()
    {
    }

    public void Houzihitfukong()
    {
    }
    public void Houzihit6()
    {
    }
    public void Houzihit7()
    {
    }
    public void Houzihitxiapi()
    {
    }
    public void Houzihitdazhao()
    {
        GetComponent<YaoluAnimation>().state = YaoluAnimation.Hero_State.hit;
        state = Hero_Hit.hitdazhao;

    }
    public void Houzifangyushouji()
    {
    }
    public void Houzifangyuzhongshouji()
    {
    }
}
