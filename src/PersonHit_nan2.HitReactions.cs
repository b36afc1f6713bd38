/*
 * Drives the character's hit reactions as a small state machine. The public Person* entry points
 * put PersonAnimation_nan2 into its hit state, set this component's state and, when the same hit
 * repeats, rewind that hit's clip. Each private handler plays or cross-fades one clip, writes
 * movey and movez on PersonAnimation_nan2, and once the clip time passes a threshold shortened by
 * fps.ccyanchi it moves to the next hit state or hands control to PersonAttack_nan2. The zhanbai
 * chain runs 1 to 2 to 3 and then into attack5, and tuijiguan flows into its looping clip until
 * movement input returns the character to idle.
 */
using UnityEngine;

public partial class PersonHit_nan2 : MonoBehaviour
{
    private void zjfangyu()
    {
        gameObject.GetComponent<Animation>().Play("zhongjfangyui");
        gameObject.GetComponent<Animation>()["zhongjfangyui"].speed = 1f;
        // A negative vertical step scaled by frame time is written on every call, whatever the
        // clip time.
        GetComponent<PersonAnimation_nan2>().movey = -Time.deltaTime * 5f;
        // Backward movement scaled by z is applied only while clip time is strictly between 0 and
        // 0.4 seconds, and is zeroed otherwise.
        if (gameObject.GetComponent<Animation>()["zhongjfangyui"].time > 0f && gameObject.GetComponent<Animation>()["zhongjfangyui"].time < 0.4f)
        {
            GetComponent<PersonAnimation_nan2>().movez = -Time.deltaTime * z * 1f;
        }
        else
        {
            GetComponent<PersonAnimation_nan2>().movez = 0f;
        }
        // The exit point sits 0.15 seconds plus fps.ccyanchi before the clip ends; for example,
        // with length 1.0 and ccyanchi 0.05 it fires once time passes 0.8.
        if (gameObject.GetComponent<Animation>()["zhongjfangyui"].time > gameObject.GetComponent<Animation>()["zhongjfangyui"].length - 0.15f - fps.ccyanchi)
        {
            state = PersonHit_nan2.Hero_Hit.hit0;
            // Holding LeftShift at that moment selects fangyu2, otherwise fangyu3; both branches
            // set the animation state to attack.
            if (Input.GetKey(KeyCode.LeftShift))
            {
                gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.attack;
                gameObject.GetComponent<PersonAttack_nan2>().state = PersonAttack_nan2.Hero_Attack.fangyu2;
            }
            else
            {
                gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.attack;
                gameObject.GetComponent<PersonAttack_nan2>().state = PersonAttack_nan2.Hero_Attack.fangyu3;
            }
        }
        // This check comes after the exit check, so when fanjianjian is set and time passes 0.32
        // it overrides any defence state chosen above with dmhuali2, starting that clip at 1.55
        // seconds.
        if (fanjianjian && gameObject.GetComponent<Animation>()["zhongjfangyui"].time > 0.32f)
        {
            setvlaue(1f);
            gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.attack;
            gameObject.GetComponent<Animation>()["dimianhualijineng_2"].time = 1.55f;
            gameObject.GetComponent<PersonAttack_nan2>().state = PersonAttack_nan2.Hero_Attack.dmhuali2;
        }
    }

    private void zhanbai1()
    {
        gameObject.GetComponent<Animation>().CrossFade("zhanbai_1", 0.2f);
        gameObject.GetComponent<Animation>()["zhanbai_1"].speed = 0.8f;
        // Combo counters in lianjicc are cleared only during the first 0.2 seconds of the clip and
        // only while caozuo_nan2 is enabled.
        if (gameObject.GetComponent<Animation>()["zhanbai_1"].time < 0.2f && GetComponent<caozuo_nan2>().enabled)
        {
            lianjicc.lianji = 0;
            lianjicc.lianjidjs = 0f;
            lianjicc.pingfen = 0f;
            lianjicc.pingjiatime = 0f;
        }
        GetComponent<PersonAnimation_nan2>().movey = -Time.deltaTime * 8f;
        GetComponent<PersonAnimation_nan2>().movez = 0f;
        // Advances to zhanbai2 once time passes length minus 0.1 minus fps.ccyanchi.
        if (gameObject.GetComponent<Animation>()["zhanbai_1"].time > gameObject.GetComponent<Animation>()["zhanbai_1"].length - 0.1f - fps.ccyanchi)
        {
            state = PersonHit_nan2.Hero_Hit.zhanbai2;
        }
    }

    private void zhanbai2()
    {
        gameObject.GetComponent<Animation>().CrossFade("zhanbai_2", 0.2f);
        GetComponent<PersonAnimation_nan2>().movey = -Time.deltaTime * 8f;
        GetComponent<PersonAnimation_nan2>().movez = 0f;
        // The character stays in the zhanbai_2 clip for as long as life_nan2 is zero or below, and
        // moves on only once it is positive.
        if (zhuangtai.life_nan2 > 0f)
        {
            state = PersonHit_nan2.Hero_Hit.zhanbai3;
        }
    }

    private void zhanbai3()
    {
        gameObject.GetComponent<Animation>().CrossFade("zhanbai_3", 0.2f);
        GetComponent<PersonAnimation_nan2>().movey = -Time.deltaTime * 8f;
        GetComponent<PersonAnimation_nan2>().movez = 0f;
        // The state is left 1.2 seconds plus fps.ccyanchi before the clip ends, handing over to
        // attack5 with the fanji clip started 0.4 seconds in.
        if (gameObject.GetComponent<Animation>()["zhanbai_3"].time > gameObject.GetComponent<Animation>()["zhanbai_3"].length - 1.2f - fps.ccyanchi)
        {
            state = PersonHit_nan2.Hero_Hit.hit0;
            gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.attack;
            gameObject.GetComponent<PersonAttack_nan2>().state = PersonAttack_nan2.Hero_Attack.attack5;
            gameObject.GetComponent<Animation>()["fanji"].time = 0.4f;
        }
    }

    private void tuijiguan()
    {
        gameObject.GetComponent<Animation>().CrossFade("tuijiguan", 0.2f);
        // A speed of 0.32 stretches this clip, so the 0.2 second reset window and the end
        // threshold below cover more real time.
        gameObject.GetComponent<Animation>()["tuijiguan"].speed = 0.32f;
        if (gameObject.GetComponent<Animation>()["tuijiguan"].time < 0.2f && GetComponent<caozuo_nan2>().enabled)
        {
            lianjicc.lianji = 0;
            lianjicc.lianjidjs = 0f;
            lianjicc.pingfen = 0f;
            lianjicc.pingjiatime = 0f;
        }
        GetComponent<PersonAnimation_nan2>().movey = -Time.deltaTime * 5f;
        GetComponent<PersonAnimation_nan2>().movez = 0f;
        if (gameObject.GetComponent<Animation>()["tuijiguan"].time > gameObject.GetComponent<Animation>()["tuijiguan"].length - 0.2f - fps.ccyanchi)
        {
            state = PersonHit_nan2.Hero_Hit.tuijiguanxunhuan;
        }
    }

    private void tuijiguanxunhuan()
    {
        gameObject.GetComponent<Animation>().CrossFade("tuijiguanxunhuan", 0.2f);
        GetComponent<PersonAnimation_nan2>().movey = -Time.deltaTime * 5f;
        GetComponent<PersonAnimation_nan2>().movez = 0f;
        // Movement keys or a nonzero axis end the loop only while caozuo_nan2 is enabled; only the
        // animation state becomes idle, and this component's state stays tuijiguanxunhuan.
        if (gameObject.GetComponent<caozuo_nan2>().enabled && (Input.GetKey(KeyCode.W) || Input.GetKey(KeyCode.S) || Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.D) || Input.GetAxis("Horizontal") != 0f || Input.GetAxis("Vertical") != 0f))
        {
            gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.idle;
        }
    }

    public void Personhit1()
    {
        gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.hit;
        // The clip is rewound only when the same hit lands again, so a repeated hit restarts its
        // reaction; coming from another state leaves the clip time as it is.
        if (state == PersonHit_nan2.Hero_Hit.hit1)
        {
            gameObject.GetComponent<Animation>()["putongshouji"].time = 0f;
        }
        state = PersonHit_nan2.Hero_Hit.hit1;
        // Hits taken are counted only while caozuo_nan2 is enabled.
        if (gameObject.GetComponent<caozuo_nan2>().enabled)
        {
            zhuangtai.pingjia_shouji++;
        }
    }

    public void Personhit2_kong()
    {
        gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.hit;
        if (state == PersonHit_nan2.Hero_Hit.hit2)
        {
            gameObject.GetComponent<Animation>()["kongzhongshouzhongji"].time = 0f;
        }
        state = PersonHit_nan2.Hero_Hit.hit2;
        if (gameObject.GetComponent<caozuo_nan2>().enabled)
        {
            zhuangtai.pingjia_shouji++;
        }
    }

    public void Personhit2_di()
    {
        gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.hit;
        if (state == PersonHit_nan2.Hero_Hit.hit3)
        {
            gameObject.GetComponent<Animation>()["shouzhongji"].time = 0f;
        }
        state = PersonHit_nan2.Hero_Hit.hit3;
        if (gameObject.GetComponent<caozuo_nan2>().enabled)
        {
            zhuangtai.pingjia_shouji++;
        }
    }

    public void Personhit4()
    {
        gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.hit;
        if (state == PersonHit_nan2.Hero_Hit.hit4)
        {
            gameObject.GetComponent<Animation>()["kongzhongputongshouji"].time = 0f;
        }
        state = PersonHit_nan2.Hero_Hit.hit4;
        if (gameObject.GetComponent<caozuo_nan2>().enabled)
        {
            zhuangtai.pingjia_shouji++;
        }
    }

    public void Persondie()
    {
        gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.hit;
        // Death sets the state directly, with no clip rewind and no hit count.
        state = PersonHit_nan2.Hero_Hit.die;
    }

    public void Personptfangyu()
    {
        gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.hit;
        // Follows the same rewind-on-repeat rule as the hit entry points, but does not count a
        // hit.
        if (state == PersonHit_nan2.Hero_Hit.putongfangyu)
        {
            gameObject.GetComponent<Animation>()["putongfangyui"].time = 0f;
        }
        state = PersonHit_nan2.Hero_Hit.putongfangyu;
    }

    public void Personzjfangyu()
    {
        gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.hit;
        // Rewinding zhongjfangyui matters because zjfangyu uses its clip time both for the 0.4
        // second pushback window and for the exit threshold.
        if (state == PersonHit_nan2.Hero_Hit.zhongjifangyu)
        {
            gameObject.GetComponent<Animation>()["zhongjfangyui"].time = 0f;
        }
        state = PersonHit_nan2.Hero_Hit.zhongjifangyu;
    }
}
