/*
 * Runs one scripted action per physics step while the sibling JsAnimation component is in its
 * attack state, with the state field choosing which handler runs. Each handler cross-fades to its
 * legacy Animation clip and reads that clip's time. From the time it sets the movey and movez step
 * values on JsAnimation, changes the clip speed, and enables or resizes the BoxCollider on wuqi.
 * When the clip's time passes length minus 0.1 minus fps.ccyanchi, the handler sets
 * JsAnimation.state back to idle, or for paqiang1 restarts the clip or moves on to paqiang2.
 */
using UnityEngine;

public class JsAttack : MonoBehaviour
{
    /// <summary>
    /// Chooses the handler that AttackUpdate runs. Only paqiang1 changes it here, to paqiang2, so
    /// every other value stays until other code sets it.
    /// </summary>
    public Hero_Attack state;
    /// <summary>
    /// Its BoxCollider is enabled only inside each attack's timed window and is disabled or resized
    /// in every other frame.
    /// </summary>
    public GameObject wuqi;
    /// <summary>
    /// Counts paqiang clip endings. It is incremented and compared but never reset in this class.
    /// </summary>
    public float paqiangnum;
    public enum Hero_Attack
    {
        attack1,
        attack2,
        paqiang1,
        paqiang2,
        tiaoyue,
    }
    void Start()
    {
        // Selects attack1 as the handler whenever no other code has chosen one.
        state = Hero_Attack.attack1;
        // ClampForever holds the last frame instead of looping, so clip time can reach the end
        // thresholds the handlers test for.
        gameObject.GetComponent<Animation>().wrapMode = WrapMode.ClampForever;
    }
    void FixedUpdate()
    {
        // In the hit state the whole step is skipped, including the collider reset below.
        if (gameObject.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.hit)
        {
            return;
        }
        // This compares floats exactly, so only a value of exactly 0.1f skips the frame.
        if (gameObject.GetComponent<JsAnimation>().bingdongtime == 0.1f)
        {
            return;
        }
        if (gameObject.GetComponent<JsAnimation>().state != JsAnimation.Hero_State.attack)
        {
            // Outside the attack state the collider is reset and disabled every step, so a
            // collider left on when a handler stops running is turned off.
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1.5f, 1f);
            wuqi.GetComponent<BoxCollider>().enabled = false;
        }
        AttackUpdate();
    }
    void AttackUpdate()
    {
        // AttackUpdate does nothing unless JsAnimation is in the attack state. Handlers leave that
        // state by setting idle.
        if (gameObject.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.attack)
        {
            switch (state)
            {
                case Hero_Attack.attack1:
                    attack1();
                    break;
                case Hero_Attack.attack2:
                    attack2();
                    break;
                case Hero_Attack.paqiang1:
                    paqiang1();
                    break;
                case Hero_Attack.paqiang2:
                    paqiang2();
                    break;
                case Hero_Attack.tiaoyue:
                    tiaoyue();
                    break;
            }
        }
    }
    void attack1()
    {
        gameObject.GetComponent<Animation>().CrossFade("gongji01", 0.2f);
        // zhuan is called only during the first 1.1 seconds of clip time. After that the character
        // keeps its facing.
        if (gameObject.GetComponent<Animation>()["gongji01"].time < 1.1f)
        {
            GetComponent<JsAnimation>().zhuan();
        }
        // movey and movez are per-step amounts scaled by Time.deltaTime, which in FixedUpdate is
        // the fixed timestep. With a 0.02 step, 12 * 0.02 moves 0.24 per step.
        GetComponent<JsAnimation>().movey = -Time.deltaTime * 5;
        // The bounds are strict, so a time of exactly 1.5 falls into the last branch, which stops
        // forward movement and plays the clip at 1.5 times bingdongtime.
        if (gameObject.GetComponent<Animation>()["gongji01"].time > 0.9f && gameObject.GetComponent<Animation>()["gongji01"].time < 1.5f)
        {
            GetComponent<JsAnimation>().movez = Time.deltaTime * 12;
            gameObject.GetComponent<Animation>()["gongji01"].speed = 1f * gameObject.GetComponent<JsAnimation>().bingdongtime;
        }
        else if (gameObject.GetComponent<Animation>()["gongji01"].time > 1.5f && gameObject.GetComponent<Animation>()["gongji01"].time < 1.9f)
        {
            GetComponent<JsAnimation>().movez = Time.deltaTime * 2;
            gameObject.GetComponent<Animation>()["gongji01"].speed = 1f * gameObject.GetComponent<JsAnimation>().bingdongtime;
        }
        else
        {
            GetComponent<JsAnimation>().movez = 0;
            gameObject.GetComponent<Animation>()["gongji01"].speed = 1.5f * gameObject.GetComponent<JsAnimation>().bingdongtime;
        }
        // The end test runs before the collider window below, so in the same step that state
        // becomes idle the collider can still be set again.
        if (gameObject.GetComponent<Animation>()["gongji01"].time > gameObject.GetComponent<Animation>()["gongji01"].length - 0.1f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<JsAnimation>().state = JsAnimation.Hero_State.idle;
        }
        // The collider is on only between 1.1 and 1.25 seconds of clip time, at size 1.7. In every
        // other frame it is disabled and left at size 1.8 by 1.9.
        if (gameObject.GetComponent<Animation>()["gongji01"].time > 1.1f && gameObject.GetComponent<Animation>()["gongji01"].time < 1.25f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.7f, 1.7f, 1.7f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1.9f, 1.8f);
        }
    }
    void attack2()
    {
        gameObject.GetComponent<Animation>().CrossFade("gongji02", 0.2f);
        // This base speed is always overwritten by one of the branches below in the same step.
        gameObject.GetComponent<Animation>()["gongji02"].speed = 1f * gameObject.GetComponent<JsAnimation>().bingdongtime;
        if (gameObject.GetComponent<Animation>()["gongji02"].time < 2.3f)
        {
            GetComponent<JsAnimation>().zhuan();
        }
        GetComponent<JsAnimation>().movey = -Time.deltaTime * 5;
        // Up to 2.5 seconds the clip plays at 1.8 times speed with no forward movement. A time of
        // exactly 0 skips this branch and plays at normal speed.
        if (gameObject.GetComponent<Animation>()["gongji02"].time > 0f && gameObject.GetComponent<Animation>()["gongji02"].time < 2.5f)
        {
            GetComponent<JsAnimation>().movez = Time.deltaTime * 0;
            gameObject.GetComponent<Animation>()["gongji02"].speed = 1.8f * gameObject.GetComponent<JsAnimation>().bingdongtime;
        }
        else if (gameObject.GetComponent<Animation>()["gongji02"].time > 2.5f && gameObject.GetComponent<Animation>()["gongji02"].time < 2.8f)
        {
            GetComponent<JsAnimation>().movez = Time.deltaTime * 19;
            gameObject.GetComponent<Animation>()["gongji02"].speed = 1f * gameObject.GetComponent<JsAnimation>().bingdongtime;
        }
        else if (gameObject.GetComponent<Animation>()["gongji02"].time > 2.8f && gameObject.GetComponent<Animation>()["gongji02"].time < 2.9f)
        {
            GetComponent<JsAnimation>().movez = Time.deltaTime * 4;
            gameObject.GetComponent<Animation>()["gongji02"].speed = 1f * gameObject.GetComponent<JsAnimation>().bingdongtime;
        }
        else if (gameObject.GetComponent<Animation>()["gongji02"].time > 2.9f && gameObject.GetComponent<Animation>()["gongji02"].time < 3.1f)
        {
            GetComponent<JsAnimation>().movez = Time.deltaTime * 1;
            gameObject.GetComponent<Animation>()["gongji02"].speed = 1f * gameObject.GetComponent<JsAnimation>().bingdongtime;
        }
        else
        {
            GetComponent<JsAnimation>().movez = 0;
            gameObject.GetComponent<Animation>()["gongji02"].speed = 1f * gameObject.GetComponent<JsAnimation>().bingdongtime;
        }
        // Unlike attack1, this end test does not disable the collider itself. The window check
        // below does that.
        if (gameObject.GetComponent<Animation>()["gongji02"].time > gameObject.GetComponent<Animation>()["gongji02"].length - 0.1f - fps.ccyanchi)
        {
            gameObject.GetComponent<JsAnimation>().state = JsAnimation.Hero_State.idle;
        }
        // The window from 2.5 to 2.7 matches the fastest forward-movement branch, where movez is
        // 19 times deltaTime.
        if (gameObject.GetComponent<Animation>()["gongji02"].time > 2.5f && gameObject.GetComponent<Animation>()["gongji02"].time < 2.7f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.9f, 2f, 1.9f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.9f, 2f, 1.9f);
        }
    }

    void paqiang1()
    {
        gameObject.GetComponent<Animation>().CrossFade("paqiang", 0.2f);
        if (gameObject.GetComponent<Animation>()["paqiang"].time < 1.1f)
        {
        }
        // Sets a constant upward movey with no forward movement for the whole clip.
        GetComponent<JsAnimation>().movey = Time.deltaTime * 2.5f;
        GetComponent<JsAnimation>().movez = 0;
        // Each time the clip nears its end, the counter goes up. Starting from 0, values 1 to 4
        // rewind the clip, so the clip plays five times before the handler switches to paqiang2.
        if (gameObject.GetComponent<Animation>()["paqiang"].time > gameObject.GetComponent<Animation>()["paqiang"].length - 0.1f - fps.ccyanchi)
        {
            paqiangnum++;
            if (paqiangnum < 5)
            {
                gameObject.GetComponent<Animation>()["paqiang"].time = 0;
            }
            else
            {
                // kaichangover is set true both here and again when paqiang2 ends.
                gameObject.GetComponent<JsCaozuo>().kaichangover = true;
                state = Hero_Attack.paqiang2;
            }
        }
    }
    /// <summary>
    /// The clip speed is fixed at 1 and is not scaled by bingdongtime, unlike the attack handlers.
    /// </summary>
    void paqiang2()//开场动作
    {
        gameObject.GetComponent<Animation>().CrossFade("pajinqu", 0.1f);
        gameObject.GetComponent<Animation>()["pajinqu"].speed = 1f;
        if (gameObject.GetComponent<Animation>()["pajinqu"].time < 1.1f)
        {
        }
        // Rise and forward movement are set in fixed time bands. After 0.8 seconds, or at time
        // exactly 0, the CharacterController grounding check decides between falling and stopping.
        if (gameObject.GetComponent<Animation>()["pajinqu"].time > 0f && gameObject.GetComponent<Animation>()["pajinqu"].time < 0.5f)
        {
            GetComponent<JsAnimation>().movez = Time.deltaTime * 0;
            GetComponent<JsAnimation>().movey = Time.deltaTime * 1f;
        }
        else if (gameObject.GetComponent<Animation>()["pajinqu"].time > 0.5f && gameObject.GetComponent<Animation>()["pajinqu"].time < 0.7f)
        {
            GetComponent<JsAnimation>().movez = Time.deltaTime * 10;
            GetComponent<JsAnimation>().movey = Time.deltaTime * 15;
        }
        else if (gameObject.GetComponent<Animation>()["pajinqu"].time > 0.7f && gameObject.GetComponent<Animation>()["pajinqu"].time < 0.8f)
        {
            GetComponent<JsAnimation>().movez = Time.deltaTime * 5;
            GetComponent<JsAnimation>().movey = Time.deltaTime * 8;
        }
        else if (!gameObject.GetComponent<CharacterController>().isGrounded)
        {
            // While airborne after the scripted bands, the character moves down at 15 per second
            // and drifts forward at 3.
            GetComponent<JsAnimation>().movey = -Time.deltaTime * 15;
            GetComponent<JsAnimation>().movez = Time.deltaTime * 3;
        }
        else
        {
            GetComponent<JsAnimation>().movey = 0;
            GetComponent<JsAnimation>().movez = 0;
        }
        // JsAnimation.state is set to idle here, but state in this class stays paqiang2.
        if (gameObject.GetComponent<Animation>()["pajinqu"].time > gameObject.GetComponent<Animation>()["pajinqu"].length - 0.1f - fps.ccyanchi)
        {
            gameObject.GetComponent<JsCaozuo>().kaichangover = true;
            gameObject.GetComponent<JsAnimation>().state = JsAnimation.Hero_State.idle;
        }
    }
    void tiaoyue()
    {
        gameObject.GetComponent<Animation>().CrossFade("tiaoyue", 0.2f);
        // For the first 0.1 seconds of clip time the clip plays at 0.1 speed, so that stretch
        // takes about one second of real time.
        if (gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.1f)
        {
            gameObject.GetComponent<Animation>()["tiaoyue"].speed = 0.1f;
        }
        else
        {
            gameObject.GetComponent<Animation>()["tiaoyue"].speed = 1f;
        }
        // In these bands movez falls from 12 to 4 while movey goes from rising to falling. Band
        // edges such as exactly 0.3 fall through to the grounding check.
        if (gameObject.GetComponent<Animation>()["tiaoyue"].time > 0f && gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.1f)
        {
            GetComponent<JsAnimation>().movez = Time.deltaTime * 0;
            GetComponent<JsAnimation>().movey = Time.deltaTime * 0;
        }
        else if (gameObject.GetComponent<Animation>()["tiaoyue"].time > 0.1f && gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.2f)
        {
            GetComponent<JsAnimation>().movez = Time.deltaTime * 12;
            GetComponent<JsAnimation>().movey = Time.deltaTime * 8;
        }
        else if (gameObject.GetComponent<Animation>()["tiaoyue"].time > 0.2f && gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.3f)
        {
            GetComponent<JsAnimation>().movez = Time.deltaTime * 8;
            GetComponent<JsAnimation>().movey = Time.deltaTime * 6;
        }
        else if (gameObject.GetComponent<Animation>()["tiaoyue"].time > 0.3f && gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.4f)
        {
            GetComponent<JsAnimation>().movez = Time.deltaTime * 6;
            GetComponent<JsAnimation>().movey = Time.deltaTime * 3;
        }
        else if (gameObject.GetComponent<Animation>()["tiaoyue"].time > 0.4f && gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.5f)
        {
            GetComponent<JsAnimation>().movez = Time.deltaTime * 4;
            GetComponent<JsAnimation>().movey = Time.deltaTime * 2;
        }
        else if (gameObject.GetComponent<Animation>()["tiaoyue"].time > 0.5f && gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.6f)
        {
            GetComponent<JsAnimation>().movez = Time.deltaTime * 4;
            GetComponent<JsAnimation>().movey = -Time.deltaTime * 6;
        }
        else if (gameObject.GetComponent<Animation>()["tiaoyue"].time > 0.6f && gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.7f)
        {
            GetComponent<JsAnimation>().movez = Time.deltaTime * 4;
            GetComponent<JsAnimation>().movey = -Time.deltaTime * 12;
        }
        else if (!gameObject.GetComponent<CharacterController>().isGrounded)
        {
            // After 0.7 seconds of clip time, an airborne character drops at 32 per second, more
            // than twice the paqiang2 fall rate.
            GetComponent<JsAnimation>().movey = -Time.deltaTime * 32;
            GetComponent<JsAnimation>().movez = Time.deltaTime * 2;
        }
        else
        {
            GetComponent<JsAnimation>().movey = 0;
            GetComponent<JsAnimation>().movez = 0;
        }
        // Sets kaichangover on every tiaoyue ending, not only after the paqiang handlers.
        if (gameObject.GetComponent<Animation>()["tiaoyue"].time > gameObject.GetComponent<Animation>()["tiaoyue"].length - 0.1f - fps.ccyanchi)
        {
            gameObject.GetComponent<JsCaozuo>().kaichangover = true;
            gameObject.GetComponent<JsAnimation>().state = JsAnimation.Hero_State.idle;
        }
    }
    void Lookat_Target()
    {
    }
}
