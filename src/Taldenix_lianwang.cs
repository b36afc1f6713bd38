/*
 * Copies networked animation, attack and hit states onto a Taldenix character, but keeps a local
 * hit reaction from being cut short. Update times how long the TaldenixAnimation state has stayed
 * in hit. RefreshState applies the received states only when that timer is negative or past 0.518
 * s, and otherwise forces hit again. Update also keeps the gongji01 clip from playing its first
 * 0.5 s during attack7.
 */
using UnityEngine;
using ralretix;

/// <summary>
/// Same scheme as Xlx_lianwang, applied to the Taldenix components.
/// </summary>
public class Taldenix_lianwang : MonoBehaviour
{
    /// <summary>
    /// Holds -1 whenever the character is not in the hit state; otherwise it counts seconds since
    /// hit began.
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
        if (gameObject.GetComponent<TaldenixAnimation>().state == TaldenixAnimation.Hero_State.hit)
        {
            if (hit_youhuatime < 0f)
            {
                // Reset from -1 to 0 on the first hit frame, so timing starts at zero rather than
                // at -1.
                hit_youhuatime = 0f;
            }
            hit_youhuatime += Time.deltaTime;
        }
        else
        {
            hit_youhuatime = -1f;
        }


        
        if (gameObject.GetComponent<TaldenixAnimation>().state == TaldenixAnimation.Hero_State.attack)
        {
            if (gameObject.GetComponent<TaldenixAttack>().state == TaldenixAttack.Hero_Attack.attack7)
            {
                if (gameObject.GetComponent<Animation>()[("gongji01")].time < 0.5f)
                {
                    gameObject.GetComponent<Animation>()[("gongji01")].time = 0.5f;
                }
            }
        }
        
    }

    public void RefreshState(HeroState values)
    {
        // Example: at 0.3 s into a hit the received states are dropped and hit is kept; at 0.6 s,
        // or at -1, they are applied.
        if (hit_youhuatime < 0f || hit_youhuatime > 0.518f)
        {
            gameObject.GetComponent<TaldenixAnimation>().state = (TaldenixAnimation.Hero_State)values.state;
            gameObject.GetComponent<TaldenixAttack>().state = (TaldenixAttack.Hero_Attack)values.attack;
            gameObject.GetComponent<TaldenixHit>().state = (TaldenixHit.Hero_Hit)values.hit;

        }
        else
        {
            gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.hit;
        }
    }

    /// <summary>
    /// Returns the name of the first playing clip in the Animation component's enumeration order,
    /// or an empty string when none is playing.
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
