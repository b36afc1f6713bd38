/*
 * Runs a timed fog phase that takes control of a boss character. First the particle start colour's
 * alpha rises to full. While alpha is full, starttime counts up, and for the first 18 s Update
 * pushes the boss's FenggongziAnimation and FenggongziAttack states through a four-step cycle,
 * moving it toward posa, posb, posc and posd in turn. Once starttime passes miwutimie the fog
 * fades out. When alpha reaches zero, the boss is put into the yunxuan hit state and this object
 * resets its counters and deactivates itself.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class miwuxiaoshi : MonoBehaviour {

    public float starttime;
    /// <summary>
    /// Seconds of full fog before the fade-out. With the default of 10 the fade-out begins before
    /// the 18 s limit, and once alpha drops below 1 the boss-steering branch stops running, so
    /// steering lasts about 10 s.
    /// </summary>
    public float miwutimie = 10.0f;
    public GameObject boss;
    /// <summary>
    /// Current step, 1 to 4, which selects posa to posd; after 4 it wraps back to 1.
    /// </summary>
    int numpd = 1;
    /// <summary>
    /// Set when a step advances and cleared when the boss is back in houkongfan, so one attack
    /// moves the cycle forward only one step.
    /// </summary>
    bool yiqiehuan = false;
    public GameObject posa;
    public GameObject posb;
    public GameObject posc;
    public GameObject posd;
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        if (boss == null)
        {
            Destroy(gameObject);
            return;
        }
      
        // The fade-in has no cap, so alpha can overshoot 1 by one frame's increment; any value of
        // 1 or more counts as full.
        if (GetComponent<ParticleSystem>().startColor.a >= 1)
        {
          
            starttime += Time.deltaTime;



            if (starttime <18)
            {
                // Clearing yiqiehuan here re-arms step advance for the next attack after
                // houkongfan.
                if (boss.GetComponent<FenggongziAttack>().state == FenggongziAttack.Hero_Attack.houkongfan)
                {
                    yiqiehuan = false;
                }
                if (numpd == 1)
                {//凤
                    // If the boss is not attacking, it is forced into the houkongfan attack; once
                    // its attack state becomes attack1 to attack4, the cycle moves to the next
                    // step.
                    if (boss.GetComponent<FenggongziAnimation>().state != FenggongziAnimation.Hero_State.attack)
                    {//凤
                        boss.GetComponent<FenggongziAnimation>().state = FenggongziAnimation.Hero_State.attack;
                        boss.GetComponent<FenggongziAttack>().state = FenggongziAttack.Hero_Attack.houkongfan;
                    }

                    else
                    {
                        if (!yiqiehuan && (boss.GetComponent<FenggongziAttack>().state == FenggongziAttack.Hero_Attack.attack1 || boss.GetComponent<FenggongziAttack>().state == FenggongziAttack.Hero_Attack.attack2 || boss.GetComponent<FenggongziAttack>().state == FenggongziAttack.Hero_Attack.attack3 || boss.GetComponent<FenggongziAttack>().state == FenggongziAttack.Hero_Attack.attack4))
                        {
                            yiqiehuan = true;
                            numpd = 2;
                        }
                    }
                    // While the boss is in houkongfan and more than 2 units from the step's point
                    // (squared distance above 4), it eases toward the point by deltaTime * 3 of
                    // the gap each frame; at 60 fps that is 5% of the remaining distance per
                    // frame.
                    if ((boss.GetComponent<FenggongziAttack>().state == FenggongziAttack.Hero_Attack.houkongfan && Vector3.SqrMagnitude((boss.transform.position - posa.transform.position))>4))
                    {//凤
                        boss.transform.position = Vector3.Lerp(boss.transform.position, posa.transform.position, Time.deltaTime * 3);
                    }
                }
                else if (numpd == 2)
                {//凤
                    if (boss.GetComponent<FenggongziAnimation>().state != FenggongziAnimation.Hero_State.attack)
                    {//凤
                        boss.GetComponent<FenggongziAnimation>().state = FenggongziAnimation.Hero_State.attack;
                        boss.GetComponent<FenggongziAttack>().state = FenggongziAttack.Hero_Attack.houkongfan;
                    }

                    else
                    {
                        if (!yiqiehuan && (boss.GetComponent<FenggongziAttack>().state == FenggongziAttack.Hero_Attack.attack1 || boss.GetComponent<FenggongziAttack>().state == FenggongziAttack.Hero_Attack.attack2 || boss.GetComponent<FenggongziAttack>().state == FenggongziAttack.Hero_Attack.attack3 || boss.GetComponent<FenggongziAttack>().state == FenggongziAttack.Hero_Attack.attack4))
                        {
                            yiqiehuan = true;
                            numpd = 3;
                        }
                    }
                    if ((boss.GetComponent<FenggongziAttack>().state == FenggongziAttack.Hero_Attack.houkongfan && Vector3.SqrMagnitude((boss.transform.position - posb.transform.position)) > 4))
                    {//凤
                        boss.transform.position = Vector3.Lerp(boss.transform.position, posb.transform.position, Time.deltaTime * 3);
                    }

                }
                else if (numpd == 3)
                {//凤
                    if (boss.GetComponent<FenggongziAnimation>().state != FenggongziAnimation.Hero_State.attack)
                    {//凤
                        boss.GetComponent<FenggongziAnimation>().state = FenggongziAnimation.Hero_State.attack;
                        boss.GetComponent<FenggongziAttack>().state = FenggongziAttack.Hero_Attack.houkongfan;
                    }

                    else
                    {
                        if (!yiqiehuan && (boss.GetComponent<FenggongziAttack>().state == FenggongziAttack.Hero_Attack.attack1 || boss.GetComponent<FenggongziAttack>().state == FenggongziAttack.Hero_Attack.attack2 || boss.GetComponent<FenggongziAttack>().state == FenggongziAttack.Hero_Attack.attack3 || boss.GetComponent<FenggongziAttack>().state == FenggongziAttack.Hero_Attack.attack4))
                        {
                            yiqiehuan = true;
                            numpd = 4;
                        }
                    }

                    if ((boss.GetComponent<FenggongziAttack>().state == FenggongziAttack.Hero_Attack.houkongfan && Vector3.SqrMagnitude((boss.transform.position - posc.transform.position)) > 4))
                    {//凤
                        boss.transform.position = Vector3.Lerp(boss.transform.position, posc.transform.position, Time.deltaTime * 3);
                    }

                }
                else if (numpd == 4)
                {//凤
                    if (boss.GetComponent<FenggongziAnimation>().state != FenggongziAnimation.Hero_State.attack)
                    {//凤
                        boss.GetComponent<FenggongziAnimation>().state = FenggongziAnimation.Hero_State.attack;
                        boss.GetComponent<FenggongziAttack>().state = FenggongziAttack.Hero_Attack.houkongfan;
                    }

                    else
                    {
                        if (!yiqiehuan && (boss.GetComponent<FenggongziAttack>().state == FenggongziAttack.Hero_Attack.attack1 || boss.GetComponent<FenggongziAttack>().state == FenggongziAttack.Hero_Attack.attack2 || boss.GetComponent<FenggongziAttack>().state == FenggongziAttack.Hero_Attack.attack3 || boss.GetComponent<FenggongziAttack>().state == FenggongziAttack.Hero_Attack.attack4))
                        {
                            yiqiehuan = true;
                            numpd = 1;
                        }
                    }

                    if ((boss.GetComponent<FenggongziAttack>().state == FenggongziAttack.Hero_Attack.houkongfan && Vector3.SqrMagnitude((boss.transform.position - posd.transform.position)) >4))
                    {//凤
                        boss.transform.position = Vector3.Lerp(boss.transform.position, posd.transform.position,Time.deltaTime*3);
                    }
                }
            }
            
        }
        else
        {
            
            
            if (starttime < miwutimie)
            {
                 
                // Fades in at 0.6 alpha per second, so full fog takes about 1.7 s from zero;
                // starttime does not advance during the fade-in.
                GetComponent<ParticleSystem>().startColor += new Color(0, 0, 0, Time.deltaTime * 0.6f);
            }
           
        }
        // Fades out at 0.2 per second, about 5 s from full alpha. starttime stops growing once
        // alpha is below 1, so this condition stays true until the reset.
        if (starttime > miwutimie)
        {
            

            if (GetComponent<ParticleSystem>().startColor.a > 0)
            {
                GetComponent<ParticleSystem>().startColor -= new Color(0, 0, 0, Time.deltaTime * 0.2f);
            }
            else
            {
                // Resetting starttime, numpd and yiqiehuan lets the object start again from the
                // fade-in if it is reactivated.
                starttime = 0;
                numpd = 1;
                yiqiehuan = false;
                // The boss leaves the fog phase stunned, in the hit animation state with the
                // yunxuan hit state.
                boss.GetComponent<FenggongziAnimation>().state = FenggongziAnimation.Hero_State.hit;
                boss.GetComponent<FenggongziHit>().state = FenggongziHit.Hero_Hit.yunxuan;
                gameObject.SetActive(false);
             
            }
        }
	}
}
