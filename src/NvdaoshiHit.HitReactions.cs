/*
 * Handles hit reactions for NvdaoshiHit. The public Houzi methods start a reaction: each puts
 * NvdaoshiAnimation into its hit state and records the reaction in state. The private hit7 and
 * hitxiapi methods then advance two of those reactions from their clip time, writing movey and
 * movez on NvdaoshiAnimation. hit7 hands control back by setting state to hit0 and the animation
 * state to jumpdaiji near the end of its clip, and hitxiapi moves on to hitfukong once the
 * CharacterController is grounded.
 */
using UnityEngine;

public partial class NvdaoshiHit : MonoBehaviour {

    /// <summary>
    /// Drives the beiji07 reaction from the clip's current time. During the first 0.1 s it pushes
    /// the character by minus y and minus z times 1.2, each scaled by Time.deltaTime, and after
    /// that it holds movement at zero.
    /// </summary>
    void hit7()
    {
        gameObject.GetComponent<Animation>().Play("beiji07");
        gameObject.GetComponent<Animation>()["beiji07"].speed = 1;
        if (gameObject.GetComponent<Animation>()["beiji07"].time < 0.2f)
        {
            // zhuan is called on every pass while the clip time is under 0.2 s, not just once.
            GetComponent<NvdaoshiAnimation>().zhuan();
        }
        if (gameObject.GetComponent<Animation>()["beiji07"].time > 0 && gameObject.GetComponent<Animation>()["beiji07"].time < 0.1f)
        {
            GetComponent<NvdaoshiAnimation>().movey = -Time.deltaTime * y;
            GetComponent<NvdaoshiAnimation>().movez = -Time.deltaTime * z*1.2f;
        }
        else
        {
            GetComponent<NvdaoshiAnimation>().movey = 0;
            GetComponent<NvdaoshiAnimation>().movez = 0;
        }
        // The reaction ends 0.1 s plus fps.ccyanchi before the clip length: with a 1.0 s clip and
        // ccyanchi 0.2, it ends once time passes 0.7.
        if (gameObject.GetComponent<Animation>()["beiji07"].time > (gameObject.GetComponent<Animation>()["beiji07"].length - 0.1f - fps.ccyanchi))
        {
            state = Hero_Hit.hit0;
            gameObject.GetComponent<NvdaoshiAnimation>().state = NvdaoshiAnimation.Hero_State.jumpdaiji;
        }
    }
    /// <summary>
    /// This is the falling phase of a knockdown. The slowed beijidaiji clip plays while movey is
    /// set to -58 times Time.deltaTime until the controller reports grounded.
    /// </summary>
    void hitxiapi()
    {
        gameObject.GetComponent<Animation>()["beijidaiji"].speed = 0.1f;
        gameObject.GetComponent<Animation>().CrossFade("beijidaiji", 0.2f);
        if (gameObject.GetComponent<Animation>()["beijidaiji"].time < 0.2f)
        {
            GetComponent<NvdaoshiAnimation>().zhuan();
        }
        if (GetComponent<CharacterController>().isGrounded)
        {
            // Landing restores y and z to 0.5 and 1, the values hit7 scales its push by. It then
            // shakes the camera, spawns the impact and blood effects and switches to hitfukong.
            y = 0.5f;
            z = 1;
            GetComponent<NvdaoshiAnimation>().movey = 0;
            GetComponent<NvdaoshiAnimation>().movez = 0;
            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3.5f, 7);
            dajitexiao(texiao2, 0, 0, -5, 1.5f);
            dajitexiao(xueji1, 86, 135, 55, 3.5f);
            dajitexiao(xueji2, 178, 135, 55, 3.5f);
            state = Hero_Hit.hitfukong;
        }
        else
        {
            GetComponent<NvdaoshiAnimation>().movey = -Time.deltaTime * 58;
        }
    }
    /// <summary>
    /// A block hit that arrives while fangyushouji is already running restarts the clip at 0.05 s;
    /// a first one leaves the clip time as it is.
    /// </summary>
    public void Houzifangyu()
    {
        gameObject.GetComponent<NvdaoshiAnimation>().state = NvdaoshiAnimation.Hero_State.hit;
        if (state == Hero_Hit.fangyushouji)
        {
            gameObject.GetComponent<Animation>()["fangyushouji"].time = 0.05f;
        }
        state = Hero_Hit.fangyushouji;

    }
    /// <summary>
    /// hit1 and hit2 always jump their clip to 0.15 s, even on a first hit, unless the clip is
    /// already running.
    /// </summary>
    public void Houzihit1()
    {
        gameObject.GetComponent<NvdaoshiAnimation>().state = NvdaoshiAnimation.Hero_State.hit;
        gameObject.GetComponent<Animation>()["beiji01"].time = 0.15f;
        state = Hero_Hit.hit1;
    }
    public void Houzihit2() {
        gameObject.GetComponent<NvdaoshiAnimation>().state = NvdaoshiAnimation.Hero_State.hit;
        gameObject.GetComponent<Animation>()["beiji02"].time = 0.15f;
        state = Hero_Hit.hit2;
    }
    /// <summary>
    /// From here on, an entry rewinds its clip to 0 only when the same reaction is already running,
    /// so a repeated hit replays it from the start.
    /// </summary>
    public void Houzihit3()
    {
        gameObject.GetComponent<NvdaoshiAnimation>().state = NvdaoshiAnimation.Hero_State.hit;
        if (state == Hero_Hit.hit3)
        {
            gameObject.GetComponent<Animation>()["beiji03"].time = 0;
        }
        state = Hero_Hit.hit3;
    }
    public void Houzihit10() {
        gameObject.GetComponent<NvdaoshiAnimation>().state = NvdaoshiAnimation.Hero_State.hit;
        if (state == Hero_Hit.hit10)
        {
            gameObject.GetComponent<Animation>()["beiji10"].time = 0;
        }
        state = Hero_Hit.hit10;
    }
    public void Houzihitfukong()
    {
        gameObject.GetComponent<NvdaoshiAnimation>().state = NvdaoshiAnimation.Hero_State.hit;
        if (state == Hero_Hit.hitfukong)
        {
            gameObject.GetComponent<Animation>()["beiji_tiao"].time = 0;
        }
        state = Hero_Hit.hitfukong;
    }
    public void Houzihit6()
    {
        
        gameObject.GetComponent<NvdaoshiAnimation>().state = NvdaoshiAnimation.Hero_State.hit;
        if (state == Hero_Hit.hit6)
        {
            gameObject.GetComponent<Animation>()["beiji06"].time = 0;
        }
        state = Hero_Hit.hit6;
    }
    public void Houzihit7()
    {
        gameObject.GetComponent<NvdaoshiAnimation>().state = NvdaoshiAnimation.Hero_State.hit;
        if (state == Hero_Hit.hit7)
        {
            gameObject.GetComponent<Animation>()["beiji07"].time = 0;
        }
        state = Hero_Hit.hit7;
    }
    public void Houzihitxiapi()
    {
        gameObject.GetComponent<NvdaoshiAnimation>().state = NvdaoshiAnimation.Hero_State.hit;
        if (state == Hero_Hit.hitxiapi)
        {
            gameObject.GetComponent<Animation>()["beiji_tiao"].time = 0;
        }
        state = Hero_Hit.hitxiapi;
    }
   
    /// <summary>
    /// Only the two states are set here; no clip time is changed.
    /// </summary>
    public void Houzihitdazhao() {
        gameObject.GetComponent<NvdaoshiAnimation>().state = NvdaoshiAnimation.Hero_State.hit;
        state = Hero_Hit.hitdazhao;
    }
}
