/*
 * Spawns attack and dodge effect prefabs in time with the character's animation clips. Each
 * physics step it checks the NvdaoshiAnimation state and, only when that is attack, branches on
 * the NvdaoshiAttack state. It then compares the matching clip's playback time against a fixed
 * window and instantiates the prefab for that move. The chufa flag is shared by every branch: it
 * is set when an effect spawns and cleared once the clip time leaves the window, so a window
 * lasting several physics steps spawns only once.
 */
using UnityEngine;

public class NvdaoshiEffect : MonoBehaviour {
    /// <summary>
    /// True after an effect has spawned in the current time window; cleared outside the window so
    /// the next pass through it can fire again.
    /// </summary>
    bool chufa;
    public GameObject gongji1;
    public GameObject gongji1target;
    public GameObject gongji2;
    public GameObject gongji2target;
    public GameObject gongji3;
    public GameObject gongji3texiao;
    public GameObject duoshan;
    /// <summary>
    /// Reused rotation buffer; each spawn overwrites its euler angles with the character's current
    /// facing.
    /// </summary>
    Quaternion cc = new Quaternion();

    void Start () {
		
	}
	
	void FixedUpdate () {
        // The same GameObject must carry NvdaoshiAnimation, NvdaoshiAttack and a legacy Animation
        // with the named clips, because GetComponent is called here every step.
        if(base.gameObject.GetComponent<NvdaoshiAnimation>().state==NvdaoshiAnimation.Hero_State.attack){
            switch(gameObject.GetComponent<NvdaoshiAttack>().state){
                case NvdaoshiAttack.Hero_Attack.attack1:
                    // Example: at time 0.8 with chufa false the effect spawns; at 0.82 nothing
                    // happens because chufa is true; at 0.95 chufa resets.
                    if(base.gameObject.GetComponent<Animation>()["gongji01"].time>0.7f
                    && base.gameObject.GetComponent<Animation>()["gongji01"].time<0.9f && chufa==false){
                    chufa=true;
                    Vector3 euler = transform.rotation.eulerAngles;
                    cc.eulerAngles = euler;
                    GameObject g=Instantiate(gongji1,gongji1target.transform.position+new Vector3(0,0,0), cc);
                    // After spawning at the gongji1target point, the projectile is turned to face
                    // a point 1 unit above the target.
                    g.transform.LookAt(base.gameObject.GetComponent<NvdaoshiAnimation>().target.position + new Vector3(0, 1f, 0));

                    g.GetComponent<HouziQuantou>().guai = base.gameObject;
                    
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 6f);
                }
                    else if(base.gameObject.GetComponent<Animation>()["gongji01"].time>0.9){chufa=false;}
                    else if(base.gameObject.GetComponent<Animation>()["gongji01"].time<0.7f){chufa=false;}

                    break;
                case NvdaoshiAttack.Hero_Attack.attack2:
                    if(base.gameObject.GetComponent<Animation>()["gongji02"].time>1.2f
                    && base.gameObject.GetComponent<Animation>()["gongji02"].time<1.4f && chufa==false){
                    chufa=true;
                    Vector3 euler = transform.rotation.eulerAngles;
                    cc.eulerAngles = euler;
                    // The int overload of Random.Range excludes its upper bound, so the X and Z
                    // offsets are each 1, 2 or 3, for example (2, 0, 3), and always positive.
                    GameObject g=Instantiate(gongji2,base.gameObject.GetComponent<NvdaoshiAnimation>().target.position+new Vector3(UnityEngine.Random.Range(1,4),0, 
                    UnityEngine.Random.Range(1,4)), cc);

                    g.GetComponent<zhusun>().target = base.gameObject.GetComponent<NvdaoshiAnimation>().target;
                    g.GetComponent<zhusun>().nvdaoshi = base.gameObject;

                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 4f, 8f);
                }
                    else if(base.gameObject.GetComponent<Animation>()["gongji02"].time<1.2){chufa=false;}
                    else if(base.gameObject.GetComponent<Animation>()["gongji02"].time>1.4){chufa=false;}

                    break;
                case NvdaoshiAttack.Hero_Attack.attack3:
                    if(base.gameObject.GetComponent<Animation>()["gongji03"].time>2.2f
                    && base.gameObject.GetComponent<Animation>()["gongji03"].time<2.4f && chufa==false){
                    chufa=true;
                    Vector3 euler = transform.rotation.eulerAngles;
                    cc.eulerAngles = euler;
                    // The main effect spawns at the character's position and the extra effect
                    // spawns 1 unit above it.
                    GameObject g=Instantiate(gongji3,base.gameObject.transform.position, cc);
                    Instantiate(gongji3texiao,base.gameObject.transform.position+new Vector3(0,1f, 0), cc);
                    
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 4f, 10f);
                }
                    else if(base.gameObject.GetComponent<Animation>()["gongji03"].time<2.2){chufa=false;}
                    else if(base.gameObject.GetComponent<Animation>()["gongji03"].time>2.4){chufa=false;}

                    break;
                case NvdaoshiAttack.Hero_Attack.fangyu:
                    // && binds tighter than ||, so there are two windows, 0.2 to 0.4 and 0.5 to
                    // 0.7. The gap from 0.4 to 0.5 clears chufa, which lets the dodge spawn twice
                    // per clip.
                    if(base.gameObject.GetComponent<Animation>()["duoshan"].time>0.2f && base.gameObject.GetComponent<Animation>()["duoshan"].time<0.4f
                                                                       && chufa == false || base.gameObject.GetComponent<Animation>()["duoshan"].time > 0.5f && base.gameObject.GetComponent<Animation>()["duoshan"].time < 0.7f
                                                                       && chufa == false)
                    {
                        chufa = true;
                        Vector3 euler = transform.rotation.eulerAngles;

                        // Adds 90 degrees of pitch to the facing before the dodge effect is placed
                        // 1.6 units up.
                        euler = euler + new Vector3(90, 0, 0);

                        cc.eulerAngles = euler;
                        Instantiate(duoshan, base.gameObject.transform.position + new Vector3(0, 1.6f, 0), cc);
                    }
                    else if(base.gameObject.GetComponent<Animation>()["duoshan"].time<0.2f || (base.gameObject.GetComponent<Animation>()["duoshan"].time>0.4f
                                                                       && base.gameObject.GetComponent<Animation>()["duoshan"].time<0.5f) || base.gameObject.GetComponent<Animation>()["duoshan"].time > 0.7f){
                        chufa=false;}
                    break;
            }
        }
	}
}
