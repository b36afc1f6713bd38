/*
 * Spawns attack effects by watching the playback time of the attack clips while NvyurenAnimation
 * on the same object is in the attack state, and shows the trail objects only during that state.
 * attack1 fires three gongji1 projectiles, each given the animation's target, in the 1.7–1.9 s
 * window of gongji01. attack2 places a gongji2tishi marker at the target in the 0.5–0.8 s window
 * of gongji02, then spawns gongji2 two units below that marker in the 1.8–2 s window. The second
 * step therefore depends on the marker from the first.
 */
using UnityEngine;

public class NvyurenEffect : MonoBehaviour
{
    /// <summary>
    /// Latch that allows one spawn per time window, because several fixed steps can fall inside one
    /// window.
    /// </summary>
    bool chufa;
    public GameObject gongji1;
    public GameObject gongji1target;
    public GameObject gongji2;
    public GameObject gongji2target;
    public GameObject tuowei1;
    public GameObject tuowei2;
    /// <summary>
    /// Marker created in attack2's early window and read again in its late window.
    /// </summary>
    private GameObject daqipaotishi;
    public GameObject gongji2tishi;
    /// <summary>
    /// Rotation copied from gongji1target and reused for every spawn, including the attack2 ones.
    /// </summary>
    private Quaternion cc;
    void Start()
    {

    }
    void FixedUpdate()
    {
        if (gameObject.GetComponent<NvyurenAnimation>().state == NvyurenAnimation.Hero_State.attack)
        {
            if (tuowei1.activeSelf == false)
            {
                tuowei1.SetActive(true);
            }
            if (tuowei2.activeSelf == false)
            {
                tuowei2.SetActive(true);
            }
            switch (gameObject.GetComponent<NvyurenAttack>().state)
            {
                case NvyurenAttack.Hero_Attack.attack1:
                    if (gameObject.GetComponent<Animation>()["gongji01"].time > 1.7f && gameObject.GetComponent<Animation>()["gongji01"].time < 1.9f)
                    {
                        if (chufa == false)
                        {
                            chufa = true;
                            Vector3 a = gongji1target.transform.rotation.eulerAngles;
                            cc.eulerAngles = a;
                            // The three projectiles are offset in world space by (0,0,0), (1,1,0)
                            // and (0,0.5,1).
                            var a1 = Instantiate(gongji1, gongji1target.transform.position + new Vector3(0, 0, 0), cc);
                            a1.GetComponent<qigong>().target = gameObject.GetComponent<NvyurenAnimation>().target;
                            var a2 = Instantiate(gongji1, gongji1target.transform.position + new Vector3(1, 1, 0), cc);
                            a2.GetComponent<qigong>().target = gameObject.GetComponent<NvyurenAnimation>().target;
                            var a3 = Instantiate(gongji1, gongji1target.transform.position + new Vector3(0, 0.5f, 1), cc);
                            a3.GetComponent<qigong>().target = gameObject.GetComponent<NvyurenAnimation>().target;
                        }
                    }
                    else if (gameObject.GetComponent<Animation>()["gongji01"].time > 1.9f)
                    {
                        // The latch clears only once the clip passes 1.9 s, ready for the next
                        // rewind of gongji01.
                        chufa = false;
                    }
                    break;
                case NvyurenAttack.Hero_Attack.attack2:
                    if (gameObject.GetComponent<Animation>()["gongji02"].time > 1.8f && gameObject.GetComponent<Animation>()["gongji02"].time < 2)
                    {
                        if (chufa == false)
                        {
                            chufa = true;
                            Vector3 a = gongji1target.transform.rotation.eulerAngles;
                            cc.eulerAngles = a;

                            // Spawns two units below the marker placed in the 0.5–0.8 s window.
                            var a1 = Instantiate(gongji2, daqipaotishi.transform.position - new Vector3(0, 2, 0), cc);
                        }
                    }
                    else if (gameObject.GetComponent<Animation>()["gongji02"].time > 0.5f && gameObject.GetComponent<Animation>()["gongji02"].time < 0.8f)
                    {
                        if (chufa == false)
                        {
                            chufa = true;
                            Vector3 a = gongji1target.transform.rotation.eulerAngles;
                            cc.eulerAngles = a;

                            // The marker is placed at the target's position and is given both the
                            // target and this enemy.
                            daqipaotishi = Instantiate(this.gongji2tishi, gameObject.GetComponent<NvyurenAnimation>().target.position - new Vector3(0, 0, 0), cc);
                            daqipaotishi.GetComponent<gongji2tishi>().target = gameObject.GetComponent<NvyurenAnimation>().target.gameObject;
                            daqipaotishi.GetComponent<gongji2tishi>().guai = gameObject.gameObject;

                        }
                    }
                    else if (gameObject.GetComponent<Animation>()["gongji02"].time < 0.5f || gameObject.GetComponent<Animation>()["gongji02"].time > 0.8f && gameObject.GetComponent<Animation>()["gongji02"].time < 1.8f || gameObject.GetComponent<Animation>()["gongji02"].time > 2)
                    {
                        // Clears the latch outside both windows, so each window spawns once per
                        // playback; the exact boundary times leave it unchanged.
                        chufa = false;
                    }
                    break;
                default:
                    break;
            }

        }
        else
        {
            // Outside the attack state the trails are hidden, checking activeSelf before each
            // change.
            if (tuowei1.activeSelf == true)
            {
                tuowei1.SetActive(false);
            }
            if (tuowei2.activeSelf == true)
            {
                tuowei2.SetActive(false);
            }
        }


    }
}
