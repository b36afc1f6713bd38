/*
 * Drives a character's hit reactions. The public Houzihit methods put JsgongAnimation into its hit
 * state and record the active hit kind in the shared state field, and some also set the matching
 * clip's time. hitxiapi plays a slowed reaction while the character falls. Once the
 * CharacterController is grounded, it sets launch values, shakes the camera, spawns effects and
 * switches state to hitfukong.
 */
using UnityEngine;

public partial class JsgongHit : MonoBehaviour
{
    void hitxiapi()
    {
        // Speed 0.1 plays the clip at a tenth of its normal rate.
        this.gameObject.GetComponent<Animation>()["beijidaiji"].speed = 0.1f;
        this.gameObject.GetComponent<Animation>().CrossFade("beijidaiji", 0.2f);
        // zhuan runs only while the clip time is still under 0.2 seconds, near its start.
        if (this.gameObject.GetComponent<Animation>()["beijidaiji"].time < 0.2f)
        {
            GetComponent<JsgongAnimation>().zhuan();
        }
        // This grounded branch ends by changing state to hitfukong, the same state Houzihitfukong
        // sets.
        if (this.GetComponent<CharacterController>().isGrounded)
        {
            y = 0.2f;
            z = 1.8f;
            GetComponent<JsgongAnimation>().movey = 0f;
            GetComponent<JsgongAnimation>().movez = 1.8f;
            Camera.main.GetComponent<CameraShake>().Shake(this.gameObject, 3.5f, 7);
            dajitexiao(texiao2, 0f, 0f, -5f, 1.5f);
            dajitexiao(xueji1, 86, 135, 55, 3.5f);
            dajitexiao(xueji2, 178, 135, 55, 3.5f);

            state = Hero_Hit.hitfukong;
        }
        else
        {
            // While airborne, movey is set downward in proportion to frame time: at 60 frames per
            // second that is 58 / 60 ≈ -0.97.
            GetComponent<JsgongAnimation>().movey = -UnityEngine.Time.deltaTime * 58f;
        }
    }

    public void Houzihit1()
    {
        this.gameObject.GetComponent<JsgongAnimation>().state = JsgongAnimation.Hero_State.hit;
        // Every call restarts beiji01 0.15 seconds in rather than at zero.
        this.gameObject.GetComponent<Animation>()["beiji01"].time = 0.150f;
        state = Hero_Hit.hit1;
    }

    public void Houzihit2()
    {
        this.gameObject.GetComponent<JsgongAnimation>().state = JsgongAnimation.Hero_State.hit;
        this.gameObject.GetComponent<Animation>()["beiji02"].time = 0.150f;
        state = Hero_Hit.hit2;
    }

    public void Houzihit3()
    {
        this.gameObject.GetComponent<JsgongAnimation>().state = JsgongAnimation.Hero_State.hit;
        // The clip is rewound only on a repeat hit while already in hit3, so a fresh hit3 keeps
        // its current clip time.
        if (state == Hero_Hit.hit3)
        {
            this.gameObject.GetComponent<Animation>()["beiji03"].time = 0f;
        }
        state = Hero_Hit.hit3;
    }
    public void Houzihit10()
    {
        this.gameObject.GetComponent<JsgongAnimation>().state = JsgongAnimation.Hero_State.hit;
        if (state == Hero_Hit.hit10)
        {
            this.gameObject.GetComponent<Animation>()["beiji10"].time = 0f;
        }
        state = Hero_Hit.hit10;
    }
    public void Houzihitfukong()
    {
        this.gameObject.GetComponent<JsgongAnimation>().state = JsgongAnimation.Hero_State.hit;
        if (state == Hero_Hit.hitfukong)
        {
            this.gameObject.GetComponent<Animation>()["beiji_tiao"].time = 0f;
        }
        state = Hero_Hit.hitfukong;
    }

    public void Houzihit6()
    {
        this.gameObject.GetComponent<JsgongAnimation>().state = JsgongAnimation.Hero_State.hit;
        // Unlike hit3 and hit10, beiji06 is rewound on every call.
        this.gameObject.GetComponent<Animation>()["beiji06"].time = 0f;
        state = Hero_Hit.hit6;

    }

    public void Houzihit7()
    {
        this.gameObject.GetComponent<JsgongAnimation>().state = JsgongAnimation.Hero_State.hit;
        this.gameObject.GetComponent<Animation>()["beiji07"].time = 0f;
        state = Hero_Hit.hit7;
    }

    public void Houzihitxiapi()
    {
        this.gameObject.GetComponent<JsgongAnimation>().state = JsgongAnimation.Hero_State.hit;
        if (state == Hero_Hit.hitxiapi)
        {
            // This uses the same beiji_tiao clip as the hitfukong reaction.
            this.gameObject.GetComponent<Animation>()["beiji_tiao"].time = 0f;
        }
        state = Hero_Hit.hitxiapi;
    }
    public void Houzihitdazhao()
    {
        // No clip time is changed for this hit.
        this.gameObject.GetComponent<JsgongAnimation>().state = JsgongAnimation.Hero_State.hit;
        state = Hero_Hit.hitdazhao;
    }
}
