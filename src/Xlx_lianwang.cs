/*
 * Copies networked animation, attack and hit states onto an Xlx character, but keeps a local hit
 * reaction from being overwritten too early. Update tracks seconds spent in XlxAnimation's hit
 * state, or -1 outside it. RefreshState applies the received states only when that value is
 * negative or above 0.518 s, and otherwise puts hit back. While attacking, Update also skips the
 * start of two clips: enter001 starts no earlier than 0.1 s and fangfan no earlier than 0.3 s.
 */
using UnityEngine;
using ralretix;

public class Xlx_lianwang : MonoBehaviour
{
    /// <summary>
    /// -1 means not in hit; any other value is seconds since hit began.
    /// </summary>
    public float hit_youhuatime;//hit用这个判断优化，真实值0.45到0.52之间


    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        //hit优化系统
        if (gameObject.GetComponent<XlxAnimation>().state == XlxAnimation.Hero_State.hit)
        {
            if (hit_youhuatime < 0f)
            {
                // The first hit frame moves the timer from -1 to 0 so the count starts clean.
                hit_youhuatime = 0f;
            }
            hit_youhuatime += Time.deltaTime;
        }
        else
        {
            hit_youhuatime = -1f;
        }



        
        if (gameObject.GetComponent<XlxAnimation>().state == XlxAnimation.Hero_State.attack)
        {
            // Each frame the clip time is pushed up to 0.1 s if it is lower, so the opening of
            // enter001 is never shown.
            if (gameObject.GetComponent<XlxAttack>().state == XlxAttack.Hero_Attack.enter001)
            {
                if (gameObject.GetComponent<Animation>()[("enter001")].time < 0.1f)
                {
                    gameObject.GetComponent<Animation>()[("enter001")].time = 0.1f;
                }
            }

        }
        

        if (gameObject.GetComponent<XlxAnimation>().state == XlxAnimation.Hero_State.attack)
        {
            if (gameObject.GetComponent<XlxAttack>().state == XlxAttack.Hero_Attack.fangfan)
            {
                if (gameObject.GetComponent<Animation>()[("fangfan")].time < 0.3f)
                {
                    gameObject.GetComponent<Animation>()[("fangfan")].time = 0.3f;
                }
            }
        }
    }

    /// <summary>
    /// 刷新状态
    /// </summary>
    public void RefreshState(HeroState values)
    {

        // Example: 0.2 s into a hit keeps hit and ignores the received states; 0.55 s applies
        // them.
        if (hit_youhuatime < 0f || hit_youhuatime > 0.518f)
        {
            gameObject.GetComponent<XlxAnimation>().state = (XlxAnimation.Hero_State)values.state;
            gameObject.GetComponent<XlxAttack>().state = (XlxAttack.Hero_Attack)values.attack;
            gameObject.GetComponent<XlxHit>().state = (XlxHit.Hero_Hit)values.hit;

        }
        else
        {
            gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.hit;
        }
    }


    /// <summary>
    /// Gives the first playing clip's name in the component's enumeration order, or an empty string
    /// if nothing plays.
    /// </summary>
    public string huodedhname()
    {
        foreach (AnimationState testState in gameObject.GetComponent<Animation>())
        {
            if (gameObject.GetComponent<Animation>().IsPlaying(testState.name))
            {
                return testState.name;
            }
        }

        return string.Empty;
    }



}
