/*
 * Turns incoming hits into hit reactions for this character. Each public Houzi method puts the
 * sibling ChuiziAnimation component into its hit state, sets this component's Hero_Hit state,
 * sometimes rewinds the matching clip and sometimes plays a hit voice through shoujiyinxiaopeiyin.
 * The private handlers hit7 and hitxiapi scale their motion by Time.deltaTime, so each call is one
 * frame's step. They play their clip, write movey and movez on ChuiziAnimation, and move on to the
 * next state when the clip nears its end or the character lands. The fields y and z carry movement
 * factors between these handlers.
 */
using UnityEngine;

public partial class ChuiziHit : MonoBehaviour
{

    /// <summary>
    /// Pushes movey and movez negative only while the clip time is between 0 and 0.1, and zeroes
    /// them otherwise. For example, with deltaTime 0.02, y 0.5 and z 1, that gives movey -0.01 and
    /// movez -0.024.
    /// </summary>
    private void hit7()         //被击动作
    {
        this.gameObject.GetComponent<Animation>().Play("beiji07");
        this.gameObject.GetComponent<Animation>()["beiji07"].speed = 1;

        if (this.gameObject.GetComponent<Animation>()["beiji07"].time < 0.2f)
        {
            base.GetComponent<ChuiziAnimation>().zhuan();
        }

        if (this.gameObject.GetComponent<Animation>()["beiji07"].time > 0 && this.gameObject.GetComponent<Animation>()["beiji07"].time < 0.1f)
        {
            base.GetComponent<ChuiziAnimation>().movey = -Time.deltaTime * y;
            base.GetComponent<ChuiziAnimation>().movez = -Time.deltaTime * z * 1.2f;
        }
        else
        {
            base.GetComponent<ChuiziAnimation>().movey = 0;
            base.GetComponent<ChuiziAnimation>().movez = 0;

        }

        // Ends the reaction fps.ccyanchi seconds earlier than 0.1 before the clip's end. With
        // length 1.0 and ccyanchi 0.05, it hands back to jumpdaiji once time passes 0.85.
        if (this.gameObject.GetComponent<Animation>()["beiji07"].time > this.gameObject.GetComponent<Animation>()["beiji07"].length - 0.1f - fps.ccyanchi)
        {
            this.state = ChuiziHit.Hero_Hit.hit0;
            this.gameObject.GetComponent<ChuiziAnimation>().state = ChuiziAnimation.Hero_State.jumpdaiji;
        }
    }

    /// <summary>
    /// Loops the falling pose at one tenth speed and keeps pulling the character down by 58 per
    /// second until the CharacterController reports it is grounded.
    /// </summary>
    private void hitxiapi()     //落地受击动作
    {
        this.gameObject.GetComponent<Animation>()["beijidaiji"].speed = 0.1f;
        this.gameObject.GetComponent<Animation>().CrossFade("beijidaiji", 0.2f);

        if (this.gameObject.GetComponent<Animation>()["beijidaiji"].time < 0.2f)
        {
            base.GetComponent<ChuiziAnimation>().zhuan();
        }

        if (base.GetComponent<CharacterController>().isGrounded)
        {
            // Landing puts y and z back to 0.5 and 1, the factors hit7 multiplies into its
            // knockback. It then stops motion, shakes the camera, spawns three effects and
            // switches to hitfukong.
            y = 0.5f;
            z = 1;
            base.GetComponent<ChuiziAnimation>().movey = 0;
            base.GetComponent<ChuiziAnimation>().movez = 0;

            Camera.main.GetComponent<CameraShake>().Shake(this.gameObject, 3.5f, 7f);
            dajitexiao(texiao2, 0f, 0f, -5f, 1.5f);
            dajitexiao(xueji1, 86f, 135f, 55f, 3.5f);
            dajitexiao(xueji2, 178f, 135f, 55f, 3.5f);
            state = ChuiziHit.Hero_Hit.hitfukong;
        }
        else
        {
            base.GetComponent<ChuiziAnimation>().movey = -Time.deltaTime * 58f;
        }
    }

    public void Houzifangyu()
    {
        base.gameObject.GetComponent<ChuiziAnimation>().state = ChuiziAnimation.Hero_State.hit;
        // A guarded hit that repeats while already blocking restarts fangyushouji at 0.05 instead
        // of at 0.
        if (this.state == ChuiziHit.Hero_Hit.fangyushouji)
        {
            this.gameObject.GetComponent<Animation>()["fangyushouji"].time = 0.05f;
        }
        this.state = ChuiziHit.Hero_Hit.fangyushouji;
    }

    //hit function
    public void Houzihit1()
    {
        base.gameObject.GetComponent<ChuiziAnimation>().state = ChuiziAnimation.Hero_State.hit;
        // Unlike the later handlers, this always rewinds beiji01 to 0.15, whatever the previous
        // state was.
        this.gameObject.GetComponent<Animation>()["beiji01"].time = 0.15f;
        this.state = ChuiziHit.Hero_Hit.hit1;


        // Random.Range with ints returns 0 to 99, so values above 60 (61 to 99) play the voice
        // about 39% of the time. The later checks above 66 give about 33%.
        if (Random.Range(0, 100) > 60)
        {
            shoujiyinxiaopeiyin.GetComponent<shouji_muiscpeiyin>().shoujiyinxiao();
        }
    }

    public void Houzihit2()
    {
        base.gameObject.GetComponent<ChuiziAnimation>().state = ChuiziAnimation.Hero_State.hit;
        this.gameObject.GetComponent<Animation>()["beiji02"].time = 0.15f;
        this.state = ChuiziHit.Hero_Hit.hit2;


        if (Random.Range(0, 100) > 66)
        {
            shoujiyinxiaopeiyin.GetComponent<shouji_muiscpeiyin>().shoujiyinxiao();
        }
    }

    public void Houzihit3()
    {
        base.gameObject.GetComponent<ChuiziAnimation>().state = ChuiziAnimation.Hero_State.hit;
        // The clip restarts only when the same hit repeats. A hit arriving from a different state
        // leaves beiji03's time as it was.
        if (this.state == ChuiziHit.Hero_Hit.hit3)
        {
            this.gameObject.GetComponent<Animation>()["beiji03"].time = 0f;
        }
        this.state = ChuiziHit.Hero_Hit.hit3;


        if (Random.Range(0, 100) > 66)
        {
            shoujiyinxiaopeiyin.GetComponent<shouji_muiscpeiyin>().shoujiyinxiao();
        }
    }

    public void Houzihit10()
    {
        base.gameObject.GetComponent<ChuiziAnimation>().state = ChuiziAnimation.Hero_State.hit;
        if (this.state == ChuiziHit.Hero_Hit.hit10)
        {
            this.gameObject.GetComponent<Animation>()["beiji10"].time = 0f;
        }
        this.state = ChuiziHit.Hero_Hit.hit10;

        if (Random.Range(0, 100) > 66)
        {
            shoujiyinxiaopeiyin.GetComponent<shouji_muiscpeiyin>().shoujiyinxiao();
        }
    }

    public void Houzihitfukong()
    {
        base.gameObject.GetComponent<ChuiziAnimation>().state = ChuiziAnimation.Hero_State.hit;
        // Both hitfukong and hitxiapi rewind the same beiji_tiao clip.
        if (this.state == ChuiziHit.Hero_Hit.hitfukong)
        {
            this.gameObject.GetComponent<Animation>()["beiji_tiao"].time = 0f;
        }
        this.state = ChuiziHit.Hero_Hit.hitfukong;


        if (Random.Range(0, 100) > 66)
        {
            shoujiyinxiaopeiyin.GetComponent<shouji_muiscpeiyin>().shoujiyinxiao();
        }
    }

    public void Houzihit6()
    {
        base.gameObject.GetComponent<ChuiziAnimation>().state = ChuiziAnimation.Hero_State.hit;
        if (this.state == ChuiziHit.Hero_Hit.hit6)
        {
            this.gameObject.GetComponent<Animation>()["beiji06"].time = 0;
        }
        this.state = ChuiziHit.Hero_Hit.hit6;
        if (Random.Range(0, 100) > 66)
        {
            shoujiyinxiaopeiyin.GetComponent<shouji_muiscpeiyin>().shoujiyinxiao();
        }
    }

    public void Houzihit7()
    {
        base.gameObject.GetComponent<ChuiziAnimation>().state = ChuiziAnimation.Hero_State.hit;
        if (this.state == ChuiziHit.Hero_Hit.hit7)
        {
            this.gameObject.GetComponent<Animation>()["beiji07"].time = 0;
        }
        this.state = ChuiziHit.Hero_Hit.hit7;
        if (Random.Range(0, 100) > 66)
        {
            shoujiyinxiaopeiyin.GetComponent<shouji_muiscpeiyin>().shoujiyinxiao();
        }
    }

    public void Houzihitxiapi()
    {
        base.gameObject.GetComponent<ChuiziAnimation>().state = ChuiziAnimation.Hero_State.hit;
        if (this.state == ChuiziHit.Hero_Hit.hitxiapi)
        {
            this.gameObject.GetComponent<Animation>()["beiji_tiao"].time = 0;
        }
        this.state = ChuiziHit.Hero_Hit.hitxiapi;


        if (Random.Range(0, 100) > 66)
        {
            shoujiyinxiaopeiyin.GetComponent<shouji_muiscpeiyin>().shoujiyinxiao();
        }
    }

    /// <summary>
    /// Sets the state with no clip rewind and no voice roll.
    /// </summary>
    public void Houzihitdazhao()
    {
        base.gameObject.GetComponent<ChuiziAnimation>().state = ChuiziAnimation.Hero_State.hit;
        this.state = ChuiziHit.Hero_Hit.hitdazhao;
    }


}
