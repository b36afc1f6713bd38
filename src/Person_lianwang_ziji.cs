/*
 * Applies a received HeroState to this object's PersonAnimation_nan1, PersonAttack_nan1 and
 * PersonHit_nan1 states and can report a playing animation's name; Start and Update do nothing.
 */
using UnityEngine;
using ralretix;

public class Person_lianwang_ziji : MonoBehaviour
{
    private void Start()
    {
    }

    private void Update()
    {
    }

    public void RefreshState(HeroState values)
    {
        // The numeric fields are cast straight to the enums, so their values must match those
        // enums.
        this.gameObject.GetComponent<PersonAnimation_nan1>().state = (PersonAnimation_nan1.Hero_State)values.state;
        this.gameObject.GetComponent<PersonAttack_nan1>().state = (PersonAttack_nan1.Hero_Attack)values.attack;
        this.gameObject.GetComponent<PersonHit_nan1>().state = (PersonHit_nan1.Hero_Hit)values.hit;
    }

    /// <summary>
    /// Returns the first playing clip in the Animation's iteration order, or an empty string when
    /// none plays.
    /// </summary>
    public string huodedhname()
    {
        foreach (AnimationState state in this.gameObject.GetComponent<Animation>())
            if (this.gameObject.GetComponent<Animation>().IsPlaying(state.name))
                return state.name;

        return string.Empty;
    }
}
