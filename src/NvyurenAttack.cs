/*
 * Runs the character's two attack moves while NvyurenAnimation.state is attack, choosing gongji01
 * or gongji02 from its own state, which starts at attack1. Each FixedUpdate, unless the character
 * is in hit or bingdongtime is exactly 0.1, it crossfades to the clip, sets its speed scaled by
 * bingdongtime and turns toward the target during the early part. It also writes movey and movez
 * for NvyurenAnimation to turn into motion, and sets that state back to idle near the clip's end.
 * Nvyumuisc reads the same state and clip times to play sounds.
 */
using UnityEngine;

public class NvyurenAttack : MonoBehaviour
{
    public enum Hero_Attack
    {
        attack1,
        attack2
    }
    public Hero_Attack state;
    public GameObject wuqi;
    void Start()
    {
        state = Hero_Attack.attack1;
    }

    void FixedUpdate()
    {
        if (this.gameObject.GetComponent<NvyurenAnimation>().state == NvyurenAnimation.Hero_State.hit)
            return;
        // Exact float comparison: only a bingdongtime of exactly 0.1 stops attacks; other freeze
        // values still run, just slower.
        if (this.gameObject.GetComponent<NvyurenAnimation>().bingdongtime == 0.1f)
            return;
        AttackUpdate();
    }

    void AttackUpdate()
    {
        if (this.gameObject.GetComponent<NvyurenAnimation>().state == NvyurenAnimation.Hero_State.attack)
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
        this.gameObject.GetComponent<Animation>().CrossFade("gongji01",0.2f);
        if (this.gameObject.GetComponent<Animation>()["gongji01"].time < 3)
            GetComponent<NvyurenAnimation>().zhuan();
        // In FixedUpdate deltaTime is the fixed step, e.g. 0.02 gives −0.1, which NvyurenAnimation
        // multiplies by speed to −60.
        GetComponent<NvyurenAnimation>().movey = -Time.deltaTime * 5;
        // Both branches set the same values, so the attack never moves forward and the clip always
        // runs at bingdongtime.
        if (this.gameObject.GetComponent<Animation>()["gongji01"].time > 2 && this.gameObject.GetComponent<Animation>()["gongji01"].time < 2.4f)
        {
            
            GetComponent<NvyurenAnimation>().movez = 0;  
            this.gameObject.GetComponent<Animation>()["gongji01"].speed = 1 * this.gameObject.GetComponent<NvyurenAnimation>().bingdongtime;

        }
        else
        {
            GetComponent<NvyurenAnimation>().movez = 0;
            this.gameObject.GetComponent<Animation>()["gongji01"].speed = 1*this.gameObject.GetComponent<NvyurenAnimation>().bingdongtime;
        }
        
        // Ends 0.1 s plus fps.ccyanchi before the clip's end; state here keeps its attack kind, so
        // the next attack uses the same clip unless it is changed elsewhere.
        if (this.gameObject.GetComponent<Animation>()["gongji01"].time > this.gameObject.GetComponent<Animation>()["gongji01"].length - 0.1f - fps.ccyanchi)
        {
            this.gameObject.GetComponent<NvyurenAnimation>().state = NvyurenAnimation.Hero_State.idle;
        }
    }
    void attack2()
    {
        this.gameObject.GetComponent<Animation>().CrossFade("gongji02",0.2f);
        // The first 1.8 s of clip time play at 0.6 speed, taking 3 s of real time when not frozen,
        // then full speed.
        if(this.gameObject.GetComponent<Animation>()["gongji02"].time < 1.8f)
        {
            this.gameObject.GetComponent<Animation>()["gongji02"].speed = 0.6f * this.gameObject.GetComponent<NvyurenAnimation>().bingdongtime;
        }
        else
        {
            this.gameObject.GetComponent<Animation>()["gongji02"].speed = 1 * this.gameObject.GetComponent<NvyurenAnimation>().bingdongtime;
        }
        
        // The character tracks the target until 2.3 s into the clip, then holds its facing for the
        // rest.
        if (this.gameObject.GetComponent<Animation>()["gongji02"].time < 2.3f)
            GetComponent<NvyurenAnimation>().zhuan();
        
        GetComponent<NvyurenAnimation>().movey = -Time.deltaTime * 5;
        if (this.gameObject.GetComponent<Animation>()["gongji02"].time > this.gameObject.GetComponent<Animation>()["gongji02"].length-0.1f-fps.ccyanchi)
        {
            this.gameObject.GetComponent<NvyurenAnimation>().state = NvyurenAnimation.Hero_State.idle;
        }
    }
    void Lookat_Target()
    {
    }

}
