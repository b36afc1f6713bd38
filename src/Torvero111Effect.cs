/*
 * Spawns the objects of the boss's attacks at fixed points in their animation clips, checked on
 * every physics step. While the boss is in its attack state, the TorveroAttack state picks which
 * clip's playback time is read. Each time window in that clip spawns prefabs facing the boss's
 * direction, some with a camera shake. The shared chufa latch lets each window fire once.
 */
using UnityEngine;
using InControl;


public class Torvero111Effect : MonoBehaviour {
    /// <summary>
    /// Shared by all three attacks. It is cleared only by a step whose clip time lies outside every
    /// window of the current attack, not when the attack changes.
    /// </summary>
    private bool chufa;
    public GameObject gongji1;
    public GameObject gongji1target;
    public GameObject gongji2;
    public GameObject gongji2target;
    public GameObject gongji3;
    public GameObject gongji3texiao;
    public GameObject gongji3chentu;
    public GameObject duoshan;
    public GameObject jianqi;
    public GameObject jianqi2;
    public GameObject jianqi3;
    /// <summary>
    /// Spawn point for the jianqi, jianqi2 and jianqi3 prefabs.
    /// </summary>
    public GameObject jianqi_target;
    public GameObject dazhao;
    public GameObject dazhao1;
    public GameObject dazhao1target;

    /// <summary>
    /// Rotation rebuilt from the boss's Euler angles before each spawn, so spawned prefabs face the
    /// way the boss does.
    /// </summary>
    Quaternion cc;
    void Start()
    {
        
    }
	/// <summary>
	/// A window is caught only if a physics step falls inside it; at the default 0.02 s step, a 0.3
	/// s window spans about 15 steps at normal clip speed.
	/// </summary>
	void FixedUpdate ()
    {


        if (gameObject.GetComponent<Torvero111Animation>().state == Torvero111Animation.Hero_State.attack)
        {
            
            // The attack type is read from TorveroAttack, while the clip and state come from this
            // object's own Torvero111 components.
            switch (gameObject.GetComponent<TorveroAttack>().state)
            {

                case TorveroAttack.Hero_Attack.attack1:
                    if (gameObject.GetComponent<Animation>()["gongji01"].time > 2.3f && gameObject.GetComponent<Animation>()["gongji01"].time < 2.6f && chufa == false)
                    {
                        chufa = true;
                        Vector3 r2 = transform.rotation.eulerAngles;
                        cc.eulerAngles = r2;
                        GameObject a = Instantiate(jianqi3, jianqi_target.transform.position, cc);
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 4, 8);
                    }
                    else
                    {
                        if (gameObject.GetComponent<Animation>()["gongji01"].time > 2.6f || gameObject.GetComponent<Animation>()["gongji01"].time < 2.3f)
                        {
                            chufa = false;
                        }
                    }
                    break;
                case TorveroAttack.Hero_Attack.attack3:
                    // gongji03 has two windows: from 4.3 to 4.7 it spawns gongji3texiao 0.5 above
                    // the boss, and from 4.78 to 4.95 it spawns gongji3 at the boss and
                    // gongji3chentu 0.7 above, with a shake.
                    if (gameObject.GetComponent<Animation>()["gongji03"].time > 4.3f && gameObject.GetComponent<Animation>()["gongji03"].time < 4.7f && chufa == false)
                    {
                        chufa = true;
                        Vector3 r2 = transform.rotation.eulerAngles;
                        cc.eulerAngles = r2;
                        GameObject a = Instantiate(gongji3texiao, gameObject.transform.position + new Vector3(0, 0.5f, 0), cc);
                    }
                    else if (gameObject.GetComponent<Animation>()["gongji03"].time > 4.78f && gameObject.GetComponent<Animation>()["gongji03"].time < 4.95f && chufa == false)
                    {
                        chufa = true;
                        Vector3 r2 = transform.rotation.eulerAngles;
                        cc.eulerAngles = r2;
                        GameObject a = Instantiate(gongji3, gameObject.transform.position + new Vector3(0, 0, 0), cc);
                        GameObject b = Instantiate(gongji3chentu, gameObject.transform.position + new Vector3(0, 0.7f, 0), cc);
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 4, 10);
                    }
                    else
                    {
                        // The second window fires only if some step lands in the 4.7 to 4.78 gap
                        // to clear chufa; otherwise the latch set by the first window stays true.
                        if (gameObject.GetComponent<Animation>()["gongji03"].time < 4.3f || 
                            (gameObject.GetComponent<Animation>()["gongji03"].time > 4.7f && gameObject.GetComponent<Animation>()["gongji03"].time < 4.78f )||
                            gameObject.GetComponent<Animation>()["gongji03"].time > 4.95f  )
                        {
                            chufa = false;
                        }
                    }
                    break;
                case TorveroAttack.Hero_Attack.attack4:
                    // gongji04 has three sword waves, at 1.1 to 1.3, 1.4 to 1.6 and 2.1 to 2.3;
                    // the last uses jianqi3 and a stronger shake.
                    if (gameObject.GetComponent<Animation>()["gongji04"].time > 1.1f && gameObject.GetComponent<Animation>()["gongji04"].time < 1.3f && chufa == false)
                    {
                        chufa = true;
                        Vector3 r2 = transform.rotation.eulerAngles;
                        cc.eulerAngles = r2;
                        GameObject a = Instantiate(jianqi, jianqi_target.transform.position, cc);
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 6);
                    }
                    
                    else if (gameObject.GetComponent<Animation>()["gongji04"].time > 1.4f && gameObject.GetComponent<Animation>()["gongji04"].time < 1.6f && chufa == false)
                    {
                        chufa = true;
                        Vector3 r2 = transform.rotation.eulerAngles;
                        cc.eulerAngles = r2;
                        GameObject a = Instantiate(jianqi2, jianqi_target.transform.position, cc);
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 6);
                    }

                    else if (gameObject.GetComponent<Animation>()["gongji04"].time > 2.1f && gameObject.GetComponent<Animation>()["gongji04"].time < 2.3f && chufa == false)
                    {
                        chufa = true;
                        Vector3 r2 = transform.rotation.eulerAngles;
                        cc.eulerAngles = r2;
                        GameObject a = Instantiate(jianqi3, jianqi_target.transform.position, cc);
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 4, 8);
                    }
                    else
                    {
                        // Each gap, 1.3 to 1.4 and 1.6 to 2.1, must be hit by a step to re-arm
                        // chufa for the next wave. Exact boundary times such as 1.3 neither fire
                        // nor clear.
                        if (gameObject.GetComponent<Animation>()["gongji04"].time < 1.1f || 
                            (gameObject.GetComponent<Animation>()["gongji04"].time > 1.3f && gameObject.GetComponent<Animation>()["gongji04"].time < 1.4f) ||
                            (gameObject.GetComponent<Animation>()["gongji04"].time > 1.6f && gameObject.GetComponent<Animation>()["gongji04"].time < 2.1f) ||
                            gameObject.GetComponent<Animation>()["gongji04"].time > 2.3f )
                        {
                            chufa = false;
                        }
                    }
                    break;

            }
        }



    }
}
