/*
 * Hit-reaction handlers for this character. Each public Houzihit method puts JsAnimation into its
 * hit state and sets this component's state to a Hero_Hit value, and some also rewind the matching
 * clip. hitxiapi slows and blends the "beijidaiji" clip and pushes JsAnimation downward while
 * airborne. Once the CharacterController is grounded, it sets landing motion, shakes the camera,
 * spawns effects and switches state to hitfukong.
 */
using UnityEngine;

public partial class JsHit : MonoBehaviour
{
    void hitxiapi()
    {

        // At speed 0.1 the clip advances only 0.1 clip seconds per real second.
        gameObject.GetComponent<Animation>()["beijidaiji"].speed = 0.1f;
        gameObject.GetComponent<Animation>().CrossFade("beijidaiji", 0.2f);
        // Clip time below 0.2 covers about two real seconds at speed 0.1, so zhuan is called
        // throughout that window.
        if (gameObject.GetComponent<Animation>()["beijidaiji"].time < 0.2f)
        {
            GetComponent<JsAnimation>().zhuan();
        }
        if (GetComponent<CharacterController>().isGrounded)
        {
            y = 0.2f;
            z = 1.8f;
            GetComponent<JsAnimation>().movey = 0;
            GetComponent<JsAnimation>().movez = 1.8f;

            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3.5f, 7f);


            dajitexiao(texiao2, 0, 0, -5, 1.5f);
            dajitexiao(xueji1, 86, 135, 55, 3.5f);
            dajitexiao(xueji2, 178, 135, 55, 3.5f);

            // After landing, control passes to the hitfukong reaction.
            state = Hero_Hit.hitfukong;

        }
        else
        {
            // Scaled by frame time, so the fall rate holds across frame rates; at 60 fps this is
            // about -0.97 per frame.
            GetComponent<JsAnimation>().movey = -Time.deltaTime * 58;

        }


    }
    public void Houzihit1()
    {
        gameObject.GetComponent<JsAnimation>().state = JsAnimation.Hero_State.hit;
        // Starts beiji01 at 0.15 s, skipping the clip's opening.
        gameObject.GetComponent<Animation>()["beiji01"].time = 0.15f;
        state = Hero_Hit.hit1;
    }
    public void Houzihit2()
    {
        gameObject.GetComponent<JsAnimation>().state = JsAnimation.Hero_State.hit;
        gameObject.GetComponent<Animation>()["beiji02"].time = 0.15f;
        state = Hero_Hit.hit2;
    }
    public void Houzihit3()
    {
        gameObject.GetComponent<JsAnimation>().state = JsAnimation.Hero_State.hit;
        // The clip rewinds only on a repeat hit while already in hit3; a first entry leaves its
        // time as is.
        if (state == Hero_Hit.hit3)
        {

            gameObject.GetComponent<Animation>()["beiji03"].time = 0f;
        }
        state = Hero_Hit.hit3;
    }
    public void Houzihit10()
    {
        gameObject.GetComponent<JsAnimation>().state = JsAnimation.Hero_State.hit;
        if (state == Hero_Hit.hit10)
        {

            gameObject.GetComponent<Animation>()["beiji10"].time = 0f;
        }
        state = Hero_Hit.hit10;
    }
    public void Houzihitfukong()
    {
        gameObject.GetComponent<JsAnimation>().state = JsAnimation.Hero_State.hit;
        if (state == Hero_Hit.hitfukong)
        {

            gameObject.GetComponent<Animation>()["beiji_tiao"].time = 0f;
        }
        state = Hero_Hit.hitfukong;
    }
    public void Houzihit6()
    {
        gameObject.GetComponent<JsAnimation>().state = JsAnimation.Hero_State.hit;

        // Unlike hit3 and hit10, this rewinds on every call.
        gameObject.GetComponent<Animation>()["beiji06"].time = 0f;
        state = Hero_Hit.hit6;
    }
    public void Houzihit7()
    {
        gameObject.GetComponent<JsAnimation>().state = JsAnimation.Hero_State.hit;

        gameObject.GetComponent<Animation>()["beiji07"].time = 0f;
        state = Hero_Hit.hit7;
    }
    public void Houzihitxiapi()
    {

        gameObject.GetComponent<JsAnimation>().state = JsAnimation.Hero_State.hit;
        if (state == Hero_Hit.hitxiapi)
        {

            // Shares the beiji_tiao clip with hitfukong.
            gameObject.GetComponent<Animation>()["beiji_tiao"].time = 0f;
        }
        state = Hero_Hit.hitxiapi;
    }
    public void Houzihitdazhao()
    {

        // Sets no clip time.
        gameObject.GetComponent<JsAnimation>().state = JsAnimation.Hero_State.hit;

        state = Hero_Hit.hitdazhao;
    }
}
