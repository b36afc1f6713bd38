/*
 * Each frame it times how long the object has stayed in the hit state and pushes the playback time
 * of certain attack clips forward to a fixed minimum offset. The offset depends on the current
 * attack and the jieduan value. RefreshState copies incoming state values into ShixueAnimation,
 * ShixueAttack and ShixueHit, but during the first 0.518 seconds of a hit it only keeps the hit
 * state. The field hit_youhuatime links the two: Update writes it and RefreshState reads it.
 * huodedhname reports the name of the first clip that Animation says is playing.
 */
using UnityEngine;

/// <summary>
/// 真·嗜血狼王：为了保证攻击性的动作的动画播放的稳定性，在这里对动画的播放进度进行同步。
/// </summary>
public class Shixue_lianwang : MonoBehaviour
{
    /// <summary>
    /// Seconds spent in the hit state so far, or -1 while the object is not in hit.
    /// </summary>
    public float hit_youhuatime;

    private void Start()
    {

    }

    private void Update()
    {
        // Mathf.Max turns the -1 marker into 0 on the first hit frame, so the count starts from
        // zero. For example, -1 with a deltaTime of 0.016 gives 0.016, not -0.984.
        if (gameObject.GetComponent<ShixueAnimation>().state == ShixueAnimation.Hero_State.hit) { hit_youhuatime = Mathf.Max(hit_youhuatime, 0f) + Time.deltaTime; }
        else { hit_youhuatime = -1; }

        {
            // Only the first matching branch runs each frame. Each branch only moves a clip
            // forward, never back, so once a clip passes its offset it plays on untouched. For
            // example, gongji04 at 0.9 s with jieduan 2 jumps to 1.2 s.
            if (gameObject.GetComponent<ShixueAnimation>().state == ShixueAnimation.Hero_State.attack && gameObject.GetComponent<ShixueAttack>().state == ShixueAttack.Hero_Attack.enter001)
            {
                if (gameObject.GetComponent<Animation>()["enter001"].time < 400 * 0.001f)
                {
                    gameObject.GetComponent<Animation>()["enter001"].time = 400 * 0.001f;
                }
            }
            else if (gameObject.GetComponent<ShixueAnimation>().state == ShixueAnimation.Hero_State.attack && gameObject.GetComponent<ShixueAttack>().state == ShixueAttack.Hero_Attack.attack4 && gameObject.GetComponent<ShixueCaozuo>().jieduan == 2)
            {
                if (gameObject.GetComponent<Animation>()["gongji04"].time < 1200 * 0.001f)
                {
                    gameObject.GetComponent<Animation>()["gongji04"].time = 1200 * 0.001f;
                }
            }
            else if (gameObject.GetComponent<ShixueAnimation>().state == ShixueAnimation.Hero_State.attack && gameObject.GetComponent<ShixueAttack>().state == ShixueAttack.Hero_Attack.attack4 && gameObject.GetComponent<ShixueCaozuo>().jieduan == 3)
            {
                // The same gongji04 clip gets a later floor of 2.4 s when jieduan is 3.
                if (gameObject.GetComponent<Animation>()["gongji04"].time < 2400 * 0.001f)
                {
                    gameObject.GetComponent<Animation>()["gongji04"].time = 2400 * 0.001f;
                }
            }
            else if (gameObject.GetComponent<ShixueAnimation>().state == ShixueAnimation.Hero_State.attack && gameObject.GetComponent<ShixueAttack>().state == ShixueAttack.Hero_Attack.attack6 && gameObject.GetComponent<ShixueCaozuo>().jieduan == 2)
            {
                if (gameObject.GetComponent<Animation>()["gongji06"].time < 500 * 0.001f)
                {
                    gameObject.GetComponent<Animation>()["gongji06"].time = 500 * 0.001f;
                }
            }
            else if (gameObject.GetComponent<ShixueAnimation>().state == ShixueAnimation.Hero_State.attack && gameObject.GetComponent<ShixueAttack>().state == ShixueAttack.Hero_Attack.baofa && gameObject.GetComponent<ShixueCaozuo>().jieduan == 3)
            {
                // This offset is written directly in seconds (0.15 s) instead of as milliseconds
                // times 0.001.
                if (gameObject.GetComponent<Animation>()["baofa"].time < 0.15f)
                {
                    gameObject.GetComponent<Animation>()["baofa"].time = 0.15f;
                }
            }
            else if (gameObject.GetComponent<ShixueAnimation>().state == ShixueAnimation.Hero_State.attack && gameObject.GetComponent<ShixueAttack>().state == ShixueAttack.Hero_Attack.attack5 && gameObject.GetComponent<ShixueCaozuo>().jieduan == 3)
            {
                if (gameObject.GetComponent<Animation>()["gongji05"].time < 450 * 0.001f)
                {
                    gameObject.GetComponent<Animation>()["gongji05"].time = 450 * 0.001f;
                }
            }
            else if (gameObject.GetComponent<ShixueAnimation>().state == ShixueAnimation.Hero_State.attack && gameObject.GetComponent<ShixueAttack>().state == ShixueAttack.Hero_Attack.attack6 && gameObject.GetComponent<ShixueCaozuo>().jieduan == 3)
            {
                if (gameObject.GetComponent<Animation>()["gongji06"].time < 1050 * 0.001f)
                {
                    gameObject.GetComponent<Animation>()["gongji06"].time = 1050 * 0.001f;
                }
            }
            else if (gameObject.GetComponent<ShixueAnimation>().state == ShixueAnimation.Hero_State.attack && gameObject.GetComponent<ShixueAttack>().state == ShixueAttack.Hero_Attack.attack3 && gameObject.GetComponent<ShixueCaozuo>().jieduan == 3)
            {
                if (gameObject.GetComponent<Animation>()["gongji03"].time < 500 * 0.001f)
                {
                    gameObject.GetComponent<Animation>()["gongji03"].time = 500 * 0.001f;
                }
            }
        }
    }

    public void RefreshState(ralretix.HeroState values)
    {
        // Incoming values apply only when not in hit (-1) or once the hit has lasted more than
        // 0.518 s. For example, 0.3 s into a hit, the values are ignored and the state stays hit.
        if (hit_youhuatime < 0 || hit_youhuatime > 0.518f)
        {
            // The raw values are cast straight to the enums with no range check. All three
            // components are updated together.
            gameObject.GetComponent<ShixueAnimation>().state = (ShixueAnimation.Hero_State)values.state;
            gameObject.GetComponent<ShixueAttack>().state = (ShixueAttack.Hero_Attack)values.attack;
            gameObject.GetComponent<ShixueHit>().state = (ShixueHit.Hero_Hit)values.hit;
        }
        else
        {
            // Only the animation state is forced here, so the attack and hit states keep their
            // previous values.
            gameObject.GetComponent<ShixueAnimation>().state = ShixueAnimation.Hero_State.hit;
        }
    }

    public string huodedhname()
    {
        // When several clips play at once, the iteration order of the Animation component decides
        // which name is returned. If none is playing, the result is an empty string.
        foreach (AnimationState state in gameObject.GetComponent<Animation>())
        {
            if (gameObject.GetComponent<Animation>().IsPlaying(state.name))
            {
                return state.name;
            }
        }
        return string.Empty;
    }
}
