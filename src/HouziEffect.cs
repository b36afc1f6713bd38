/*
 * Spawns the effect prefabs of the monkey's two attacks at fixed points in their animation clips,
 * reading the states that HouziAnimation and HouziAttack hold. The checks run in FixedUpdate, and
 * the chufa flag limits each window to one spawn.
 */
using UnityEngine;

public class HouziEffect : MonoBehaviour
{
    bool chufa;

    public GameObject gongji1;
    public GameObject gongji1target;

    public GameObject gongji2;
    public GameObject gongji2target;


    /// <summary>
    /// Reused rotation, filled from the spawn point's Euler angles before each Instantiate.
    /// </summary>
    Quaternion cc;
    // Start is called before the first frame update
    void Start()
    {

    }

    void FixedUpdate()
    {

        // Both cases share chufa, which clears only after a clip passes the end of its window.
        if (gameObject.GetComponent<HouziAnimation>().state == HouziAnimation.Hero_State.attack)
        {
            switch (gameObject.GetComponent<HouziAttack>().state)
            {
                case HouziAttack.Hero_Attack.attack1:
                    {
                        // Window from 1.7 to 1.9 s into gongji01; chufa blocks repeat spawns
                        // within it. HouziCaozuo starts this clip at 0.7 s.
                        if (gameObject.GetComponent<Animation>()["gongji01"].time > 1.7f && gameObject.GetComponent<Animation>()["gongji01"].time < 1.9f && chufa == false)
                        {
                            chufa = true;


                            Vector3 hh = gongji1target.transform.rotation.eulerAngles;
                            cc.eulerAngles = hh;

                            GameObject aa = Instantiate(gongji1, gongji1target.transform.position + new Vector3(0, 0, 0), cc);
                        }
                        else if (gameObject.GetComponent<Animation>()["gongji01"].time > 1.9f)
                        {
                            chufa = false;

                        }
                    }
                    break;
                case HouziAttack.Hero_Attack.attack2:
                    {
                        if (gameObject.GetComponent<Animation>()["gongji02"].time > 2.1f && gameObject.GetComponent<Animation>()["gongji02"].time < 2.3f && chufa == false)
                        {
                            chufa = true;

                            // The camera shakes only when HouziAnimation.target is under 8 units
                            // away; the effect spawns either way at gongji2target's position and
                            // rotation.
                            if (Vector3.Distance(gameObject.GetComponent<HouziAnimation>().target.position, gameObject.transform.position) < 8)
                            {
                                Camera.main.GetComponent<CameraShake>().Shake(this.gameObject, 2.2f, 8.0f);
                            }
                            Vector3 hh = gongji2target.transform.rotation.eulerAngles;
                            cc.eulerAngles = hh;

                            GameObject aa = Instantiate(gongji2, gongji2target.transform.position + new Vector3(0, 0, 0), cc);
                        }
                        else if (gameObject.GetComponent<Animation>()["gongji02"].time > 2.3f)
                        {
                            chufa = false;

                        }
                    }
                    break;

            }

        }

    }
}
