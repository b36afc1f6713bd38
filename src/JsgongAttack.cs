/*
 * Runs the attack animations while JsgongAnimation is in its attack state, and the state field
 * picks gongji01 or gongji02. Each attack sets the animation speed from the freeze multiplier,
 * turns toward the target early on, and feeds movey and movez into JsgongAnimation's movement.
 * Near the clip's end it switches JsgongAnimation back to idle. gongji02 also turns on the
 * weapon's BoxCollider for a short hit window.
 */
using UnityEngine;

public class JsgongAttack : MonoBehaviour
{
    public Hero_Attack state;
    public GameObject wuqi;
    public enum Hero_Attack
    {
        attack1,
        attack2,
    }
    // Use this for initialization
    void Start()
    {
        state = Hero_Attack.attack1;
    }

    // Update is called once per frame
    void Update()
    {
        if (gameObject.GetComponent<JsgongAnimation>().state != JsgongAnimation.Hero_State.attack)
        {
            // The weapon collider is turned off as soon as the state leaves attack, so a collider
            // that gongji02 turned on does not carry into hit or idle.
            wuqi.GetComponent<BoxCollider>().enabled = false;
        }
        if (gameObject.GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.hit)
        {
            return;
        }
        // A bingdongtime of exactly 0.1 skips all attack updates, including the return to idle.
        if (gameObject.GetComponent<JsgongAnimation>().bingdongtime == 0.1f)
        {
            return;
        }
        AttackUpdate();
    }

    void AttackUpdate()
    {
        if (gameObject.GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.attack)
        {
            switch (state)
            {
                case Hero_Attack.attack1:
                    attack1();
                    break;
                case Hero_Attack.attack2:
                    attack2();
                    break;
            }
        }
    }
    void attack1()
    {
        gameObject.GetComponent<Animation>().CrossFade("gongji01", 0.2f);
        if (gameObject.GetComponent<Animation>()["gongji01"].time < 2)
        {
            gameObject.GetComponent<Animation>()["gongji01"].speed = 1.5f * gameObject.GetComponent<JsgongAnimation>().bingdongtime;
        }
        else
        {
            gameObject.GetComponent<Animation>()["gongji01"].speed = 1f * gameObject.GetComponent<JsgongAnimation>().bingdongtime;
        }
        // Facing is tracked only for the first 1.5 s, so late in the swing the character stops
        // turning.
        if (gameObject.GetComponent<Animation>()["gongji01"].time < 1.5f)
        {
            GetComponent<JsgongAnimation>().zhuan();
        }
        // movey gives a slight downward push and movez stops forward motion; JsgongAnimation turns
        // both into its movement vector.
        GetComponent<JsgongAnimation>().movey = -Time.deltaTime * 5;
        GetComponent<JsgongAnimation>().movez = 0;
        // The attack ends 0.1 s plus fps.ccyanchi before the clip's length by handing control back
        // to idle.
        if (gameObject.GetComponent<Animation>()["gongji01"].time > (gameObject.GetComponent<Animation>()["gongji01"].length - 0.1f) - fps.ccyanchi)
        {
            gameObject.GetComponent<JsgongAnimation>().state = JsgongAnimation.Hero_State.idle;
        }
    }
    void attack2()
    {
        gameObject.GetComponent<Animation>().CrossFade("gongji02", 0.2f);
        gameObject.GetComponent<Animation>()["gongji02"].speed = 1 * gameObject.GetComponent<JsgongAnimation>().bingdongtime;
        if (gameObject.GetComponent<Animation>()["gongji02"].time < 2.5f)
        {
            GetComponent<JsgongAnimation>().zhuan();
        }
        GetComponent<JsgongAnimation>().movey = -Time.deltaTime * 5;
        // Until 2.5 s the wind-up plays at 1.8 speed in place. After that, movez steps by 4, 2 and
        // 1 times deltaTime over 0.2 s bands, a lunge that tapers off. At exactly 2.5, 2.7 or 2.9
        // the else branch gives no movement. Example at 60 fps: movez ≈ 0.0667, times speed 600 is
        // 40, which Move scales to about 0.2*ysbs units for that frame.
        if (gameObject.GetComponent<Animation>()["gongji02"].time > 0 && gameObject.GetComponent<Animation>()["gongji02"].time < 2.5f)
        {
            GetComponent<JsgongAnimation>().movez = Time.deltaTime * 0f;
            gameObject.GetComponent<Animation>()["gongji02"].speed = 1.8f * gameObject.GetComponent<JsgongAnimation>().bingdongtime;
        }
        else if (gameObject.GetComponent<Animation>()["gongji02"].time > 2.5f && gameObject.GetComponent<Animation>()["gongji02"].time < 2.7f)
        {
            GetComponent<JsgongAnimation>().movez = Time.deltaTime * 4;
            gameObject.GetComponent<Animation>()["gongji02"].speed = 1 * gameObject.GetComponent<JsgongAnimation>().bingdongtime;
        }
        else if (gameObject.GetComponent<Animation>()["gongji02"].time > 2.7f && gameObject.GetComponent<Animation>()["gongji02"].time < 2.9f)
        {
            GetComponent<JsgongAnimation>().movez = Time.deltaTime * 2;
            gameObject.GetComponent<Animation>()["gongji02"].speed = 1 * gameObject.GetComponent<JsgongAnimation>().bingdongtime;
        }
        else if (gameObject.GetComponent<Animation>()["gongji02"].time > 2.9f && gameObject.GetComponent<Animation>()["gongji02"].time < 3.1f)
        {
            GetComponent<JsgongAnimation>().movez = Time.deltaTime * 1;
            gameObject.GetComponent<Animation>()["gongji02"].speed = 1 * gameObject.GetComponent<JsgongAnimation>().bingdongtime;
        }
        else
        {
            GetComponent<JsgongAnimation>().movez = 0;
            gameObject.GetComponent<Animation>()["gongji02"].speed = 1 * gameObject.GetComponent<JsgongAnimation>().bingdongtime;
        }
        if (gameObject.GetComponent<Animation>()["gongji02"].time > (gameObject.GetComponent<Animation>()["gongji02"].length - 0.1f) - fps.ccyanchi)
        {
            gameObject.GetComponent<JsgongAnimation>().state = JsgongAnimation.Hero_State.idle;
        }
        if (gameObject.GetComponent<Animation>()["gongji02"].time > 2.5f && gameObject.GetComponent<Animation>()["gongji02"].time < 2.8f)
        {
            // The weapon hits only while gongji02 is between 2.5 and 2.8 s, the first part of the
            // lunge; the size is the same in both branches.
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.5f, 2, 1.5f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.5f, 2, 1.5f);
        }
    }

    void Lookat_Target()
    {
    }
}
