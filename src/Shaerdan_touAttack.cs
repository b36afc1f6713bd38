/*
 * Runs attack sequences on the same object, but only while its Shaerdan_touAnimation is in the
 * attack state, dispatching on the Hero_Attack field each fixed step. Attack methods crossfade
 * their clip, and most pick a clip speed from zhuangtai.hard (1, 2 or 3; any other value leaves
 * the speed as it was). Several also call zhuan to face the target and write movey and movez,
 * which the animation component turns into motion. When a clip passes length minus a margin minus
 * fps.ccyanchi, the attack sets the animation state back to idle and writes attack1time, and
 * sometimes idletime, on Shaerdan_touCaozuo. attack1 hands over to attack1_zhuan and jiguang to
 * attack3; the others leave this field unchanged.
 */
using DG.Tweening;
using UnityEngine;

public class Shaerdan_touAttack : MonoBehaviour
{
    public GameObject jiguangqianzou;
    public GameObject jiguanglizi;
    public GameObject jiguangtarget;
    public GameObject jiguangwuqi;
    public int jiguangnum;
    /// <summary>
    /// Only jiguang changes this on its way back to idle, so the next attack phase resumes the same
    /// entry unless something else writes it; Start sets attack1.
    /// </summary>
    public Hero_Attack state;                       // 枚举攻击

    public enum Hero_Attack
    {
        attack1,
        attack1_zhuan,
        attack2,
        attack2_1,
        attack3,
        attack4,
        attack5,
        jiguang,
    }

    private void Start()
    {
        state = Hero_Attack.attack1;
    }

    void FixedUpdate()
    {
        if (gameObject.GetComponent<Shaerdan_touAnimation>().state != Shaerdan_touAnimation.Hero_State.attack)  // 判断是否跟骑士动画状态一样，不一样拒绝执行，跳出
            return;
        AttackUpdate();
    }

    void Update()
    {
    }

    void AttackUpdate()
    {
        if (gameObject.GetComponent<Shaerdan_touAnimation>().state == Shaerdan_touAnimation.Hero_State.attack)
        {
            switch (state)
            {
                case Hero_Attack.attack1:
                    attack1();
                    break;
                case Hero_Attack.attack1_zhuan:
                    attack1_zhuan();
                    break;
                case Hero_Attack.attack2:
                    attack2();
                    break;
                case Hero_Attack.attack2_1:
                    attack2_1();
                    break;
                case Hero_Attack.attack3:
                    attack3();
                    break;
                case Hero_Attack.attack4:
                    attack4();
                    break;
                case Hero_Attack.attack5:
                    attack5();
                    break;
                case Hero_Attack.jiguang:
                    jiguang();
                    break;
            }

        }
    }
    /// <summary>
    /// These hold the seconds spent in attack1_zhuan and its clip speed; attack1 zeroes both when
    /// it hands over, and nothing else here resets them.
    /// </summary>
    float zhuannum;
    float xuanzhuanspeed;
    /// <summary>
    /// Plays gongji01 with a small upward drift: a movey of 0.2 × deltaTime, e.g. 0.004 at a 0.02
    /// step, becomes 2.4 after the default speed of 600. It hands over 0.8 s plus fps.ccyanchi
    /// before the clip's end, earlier than the 0.1 to 0.3 margins of the other attacks.
    /// </summary>
    void attack1()
    {

        GetComponent<Animation>().CrossFade("gongji01", 0.2f);
        if (zhuangtai.hard == 1)
        {
            GetComponent<Animation>()["gongji01"].speed = 0.8f;
        }
        else if (zhuangtai.hard == 2)
        {
            GetComponent<Animation>()["gongji01"].speed = 0.9f;
        }
        else if (zhuangtai.hard == 3)
        {
            GetComponent<Animation>()["gongji01"].speed = 1f;
        }
        GetComponent<Shaerdan_touAnimation>().zhuan();
        GetComponent<Shaerdan_touAnimation>().movey = Time.deltaTime * 0.2f;

        GetComponent<Shaerdan_touAnimation>().movez = 0;
        if ((GetComponent<Animation>()["gongji01"].time > (GetComponent<Animation>()["gongji01"].length - 0.8f - fps.ccyanchi)))
        {
            zhuannum = 0;
            xuanzhuanspeed = 0;
            state = Hero_Attack.attack1_zhuan;
        }
    }
    /// <summary>
    /// The speed ramps up by 0.1 per second for 15 s, reaching about 1.5 from zero, then falls by
    /// 1.35 per second while above 0.2 (from 1.5 that takes about 1 s) and is then held at 0.2.
    /// Resetting time to 0 near the end keeps the clip looping, and after 18 s in total it returns
    /// to idle.
    /// </summary>
    void attack1_zhuan()
    {

        zhuannum += Time.deltaTime;
        GetComponent<Animation>().CrossFade("gongji01_xunhuan", 0.2f);

        if (zhuannum < 15f)
        {
            xuanzhuanspeed += Time.deltaTime * 0.1f;
        }
        else if (xuanzhuanspeed > 0.2f)
        {
            xuanzhuanspeed -= Time.deltaTime * 1.35f;
        }
        else
        {
            xuanzhuanspeed = 0.2f;
        }
        GetComponent<Animation>()["gongji01_xunhuan"].speed = xuanzhuanspeed;
        GetComponent<Shaerdan_touAnimation>().movez = 0;
        GetComponent<Shaerdan_touAnimation>().movey = 0;
        GetComponent<Shaerdan_touAnimation>().zhuan();

        if ((GetComponent<Animation>()["gongji01_xunhuan"].time > (GetComponent<Animation>()["gongji01_xunhuan"].length - 0.1f - fps.ccyanchi)))
        {
            GetComponent<Animation>()["gongji01_xunhuan"].time = 0;
        }
        if (zhuannum > 18f)
        {
            GetComponent<Shaerdan_touCaozuo>().idletime = 2.0f;
            GetComponent<Shaerdan_touCaozuo>().attack1time = 1f;
            GetComponent<Shaerdan_touAnimation>().state = Shaerdan_touAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// For the first 0.7 s of clip time it slows gongji02 by difficulty (0.3, 0.6 or 1.0), then
    /// plays at 1; it neither turns nor changes movey, so the previous vertical value stays in
    /// effect.
    /// </summary>
    void attack2()
    {
        GetComponent<Animation>().CrossFade("gongji02", 0.2f);
        if (GetComponent<Animation>()["gongji02"].time < 0.7f)
        {
            if (zhuangtai.hard == 1)
            {
                GetComponent<Animation>()["gongji02"].speed = 0.3f;
            }
            else if (zhuangtai.hard == 2)
            {
                GetComponent<Animation>()["gongji02"].speed = 0.6f;
            }
            else if (zhuangtai.hard == 3)
            {
                GetComponent<Animation>()["gongji02"].speed = 1.0f;
            }
        }
        else
        {
            GetComponent<Animation>()["gongji02"].speed = 1;
        }
        GetComponent<Shaerdan_touAnimation>().movez = 0;
        if ((GetComponent<Animation>()["gongji02"].time > (GetComponent<Animation>()["gongji02"].length - 0.1f - fps.ccyanchi)))
        {
            GetComponent<Shaerdan_touCaozuo>().idletime = 2.0f;
            GetComponent<Shaerdan_touCaozuo>().attack1time = 1f;
            GetComponent<Shaerdan_touAnimation>().state = Shaerdan_touAnimation.Hero_State.idle;
        }
    }

    /// <summary>
    /// Uses the putongdaiji clip as a repeating timer: each time the clip nears its end, jiguangnum
    /// goes up and time is reset to 0. jiguangqianzou is switched on during the first 1.5 s, and
    /// jiguanglizi and jiguangtarget once jiguangnum reaches 2. Starting from 0, the eleventh cycle
    /// end pushes the count past 10, which switches all three off, resets the count and queues
    /// attack3.
    /// </summary>
    void jiguang()
    {
        GetComponent<Shaerdan_touAnimation>().zhuan();
        GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
        GetComponent<Animation>()["putongdaiji"].speed = 1;
        GetComponent<Shaerdan_touAnimation>().movez = 0;
        if (GetComponent<Animation>()["putongdaiji"].time < 1.5f)
        {
            jiguangqianzou.SetActive(true);
        }
        if (jiguangnum > 1)
        {
            jiguanglizi.SetActive(true);
            jiguangtarget.SetActive(true);
        }
        if ((GetComponent<Animation>()["putongdaiji"].time > (GetComponent<Animation>()["putongdaiji"].length - 0.1f - fps.ccyanchi)))
        {
            jiguangnum++;
            if (jiguangnum > 10)
            {
                jiguanglizi.SetActive(false);
                jiguangtarget.SetActive(false);
                jiguangqianzou.SetActive(false);
                jiguangnum = 0;
                GetComponent<Shaerdan_touCaozuo>().idletime = 2.0f;
                GetComponent<Shaerdan_touCaozuo>().attack1time = 1f;
                state = Hero_Attack.attack3;
                GetComponent<Shaerdan_touAnimation>().state = Shaerdan_touAnimation.Hero_State.idle;
            }
            else
            {
                GetComponent<Animation>()["putongdaiji"].time = 0;
            }
        }

    }

    /// <summary>
    /// Reuses gongji02 on its own timeline: until 2.8 s it plays fast by difficulty (1.1, 1.3 or
    /// 1.5) and turns, and after that it plays at 0.7. Clip time also sets the vertical motion: it
    /// holds with camera shake before 2.1 s, rises at 5 × deltaTime until 2.6 s, drops at 80 ×
    /// deltaTime until 3.2 s, and then holds.
    /// </summary>
    void attack2_1()
    {
        GetComponent<Animation>().CrossFade("gongji02", 0.2f);
        if (GetComponent<Animation>()["gongji02"].time < 2.8f)
        {
            if (zhuangtai.hard == 1)
            {
                GetComponent<Animation>()["gongji02"].speed = 1.1f;
            }
            else if (zhuangtai.hard == 2)
            {
                GetComponent<Animation>()["gongji02"].speed = 1.3f;
            }

            else if (zhuangtai.hard == 3)
            {
                GetComponent<Animation>()["gongji02"].speed = 1.5f;
            }
            GetComponent<Shaerdan_touAnimation>().zhuan();
        }
        else
        {
            GetComponent<Animation>()["gongji02"].speed = 0.7f;
        }
        GetComponent<Shaerdan_touAnimation>().movey = -Time.deltaTime * 5f;
        if (GetComponent<Animation>()["gongji02"].time < 2.1f)
        {
            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 0.1f, 1.5f);
            GetComponent<Shaerdan_touAnimation>().movez = 0;
            GetComponent<Shaerdan_touAnimation>().movey = 0;
        }
        else if (GetComponent<Animation>()["gongji02"].time > 2.1f && GetComponent<Animation>()["gongji02"].time < 2.6f)
        {
            GetComponent<Shaerdan_touAnimation>().movey = Time.deltaTime * 5f;
        }
        else if (GetComponent<Animation>()["gongji02"].time > 2.6f && GetComponent<Animation>()["gongji02"].time < 3.2f)
        {
            // At a 0.02 step this gives −1.6, or −960 after the default speed of 600, sixteen
            // times the rise before it.
            GetComponent<Shaerdan_touAnimation>().movey = -Time.deltaTime * 80f;
        }
        else
        {
            GetComponent<Shaerdan_touAnimation>().movez = 0;
            GetComponent<Shaerdan_touAnimation>().movey = 0;
        }
        // This end path does not write idletime, so whatever value the last attack that set it
        // left stays in place.
        if ((GetComponent<Animation>()["gongji02"].time > (GetComponent<Animation>()["gongji02"].length - 0.3f - fps.ccyanchi)))
        {
            GetComponent<Shaerdan_touCaozuo>().attack1time = 1f;
            GetComponent<Shaerdan_touAnimation>().state = Shaerdan_touAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// Turns only during the first 2 s of gongji03 and writes neither movey nor movez, so the
    /// values left by the previous attack stay in effect; e.g. after jiguang movez is 0. It then
    /// sets the longer idletime of 3 and attack1time of 2.
    /// </summary>
    void attack3()
    {
        GetComponent<Animation>().CrossFade("gongji03", 0.2f);
        GetComponent<Animation>()["gongji03"].speed = 1;
        if (GetComponent<Animation>()["gongji03"].time < 2.0f)
        {
            GetComponent<Shaerdan_touAnimation>().zhuan();
        }

        if ((GetComponent<Animation>()["gongji03"].time > (GetComponent<Animation>()["gongji03"].length - 0.3f - fps.ccyanchi)))
        {
            GetComponent<Shaerdan_touCaozuo>().idletime = 3.0f;
            GetComponent<Shaerdan_touCaozuo>().attack1time = 2f;
            GetComponent<Shaerdan_touAnimation>().state = Shaerdan_touAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// The clip speed rises with difficulty (1, 1.2 or 1.4), and it turns toward the target on
    /// every step until the clip ends.
    /// </summary>
    void attack4()
    {
        GetComponent<Animation>().CrossFade("gongji04", 0.2f);
        if (zhuangtai.hard == 1)
        {
            GetComponent<Animation>()["gongji04"].speed = 1f;
        }
        else if (zhuangtai.hard == 2)
        {
            GetComponent<Animation>()["gongji04"].speed = 1.2f;
        }
        else if (zhuangtai.hard == 3)
        {
            GetComponent<Animation>()["gongji04"].speed = 1.4f;
        }
        GetComponent<Shaerdan_touAnimation>().zhuan();

        if ((GetComponent<Animation>()["gongji04"].time > (GetComponent<Animation>()["gongji04"].length - 0.3f - fps.ccyanchi)))
        {
            GetComponent<Shaerdan_touCaozuo>().attack1time = 1f;
            GetComponent<Shaerdan_touAnimation>().state = Shaerdan_touAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// Turns and shakes the camera each step during the first 4.8 s of clip time while pushing down
    /// at 5 × deltaTime throughout; e.g. at a 0.02 step that is −0.1, or −60 after the default
    /// speed of 600.
    /// </summary>
    void attack5()
    {
        GetComponent<Animation>().CrossFade("gongji05", 0.2f);
        if (zhuangtai.hard == 1)
        {
            GetComponent<Animation>()["gongji05"].speed = 1f;
        }
        else if (zhuangtai.hard == 2)
        {
            GetComponent<Animation>()["gongji05"].speed = 1.2f;
        }
        else if (zhuangtai.hard == 3)
        {
            GetComponent<Animation>()["gongji05"].speed = 1.4f;
        }
        if (GetComponent<Animation>()["gongji05"].time < 4.8f)
        {
            GetComponent<Shaerdan_touAnimation>().zhuan();
            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 0.1f, 2.5f);
        }

        GetComponent<Shaerdan_touAnimation>().movey = -Time.deltaTime * 5f;
        GetComponent<Shaerdan_touAnimation>().movez = 0;
        if ((GetComponent<Animation>()["gongji05"].time > (GetComponent<Animation>()["gongji05"].length - 0.3f - fps.ccyanchi)))
        {
            GetComponent<Shaerdan_touCaozuo>().attack1time = 1f;
            GetComponent<Shaerdan_touAnimation>().state = Shaerdan_touAnimation.Hero_State.idle;
        }
    }

    void Lookat_Target()
    {
    }
}
