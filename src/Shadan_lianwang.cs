/*
 * Applies received HeroState values to the Shadan animation, attack and hit components, but keeps
 * a fresh hit animation from being overwritten for its first 0.518 seconds.
 */
using UnityEngine;
using ralretix;

public class Shadan_lianwang : MonoBehaviour
{
    /// <summary>
    /// Seconds spent in the hit state, or -1 outside it; Max turns -1 into 0 on the first hit frame
    /// so counting starts at zero.
    /// </summary>
    public float hit_youhuatime;

    private void Start()
    {
    }

    private void Update()
    {
        if (this.gameObject.GetComponent<ShadanAnimation>().state == ShadanAnimation.Hero_State.hit)
            this.hit_youhuatime = Mathf.Max(this.hit_youhuatime, 0f) + Time.deltaTime;
        else
            this.hit_youhuatime = -1f;
    }

    public void RefreshState(HeroState values)
    {
        // Example: 0.3 s into a hit the incoming values are ignored and hit is forced again;
        // outside hit or after 0.518 s all three states are applied.
        if (hit_youhuatime < 0.0 || hit_youhuatime > 0.517999982833862)
        {
            this.gameObject.GetComponent<ShadanAnimation>().state = (ShadanAnimation.Hero_State)values.state;
            this.gameObject.GetComponent<ShadanAttack>().state = (ShadanAttack.Hero_Attack)values.attack;
            this.gameObject.GetComponent<ShadanHit>().state = (ShadanHit.Hero_Hit)values.hit;
        }
        else
            this.gameObject.GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.hit;
    }

    public string huodedhname()
    {
        // Returns the first playing clip in iteration order, or an empty string when none plays.
        foreach (AnimationState state in this.gameObject.GetComponent<Animation>())
            if (this.gameObject.GetComponent<Animation>().IsPlaying(state.name))
                return state.name;

        return string.Empty;
    }
}
