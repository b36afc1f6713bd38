/*
 * Drives a pickup orb that accelerates forward, homes on target and, on arrival, spawns baofa at
 * the target and grants a reward chosen by what the target is. A target carrying one of the listed
 * Hit components gets life. Otherwise the lv and nuqi flags pick player life or nuqi in zhuangtai,
 * which is mirrored into waiguajiance, and with neither flag set zhuangtai.jingyuan grows. The orb
 * destroys itself on arrival, or when target is missing, has no parent, or its parent is inactive.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class jinghua_move : MonoBehaviour {
   
    public float speed=1;
    float rospeed=0.1f;
    public bool lv;
    public bool nuqi;

    public Transform target;
    public bool dazhao;
    public GameObject baofa;




    // Use this for initialization
    void Start () {
        // Random.Range with ints excludes the maximum, so the starting speed is 0.70 to 1.09.
        speed = Random.Range(70, 110)*0.01f;
    }

   

	// Update is called once per frame
	void Update () {

        // Speed rises by 10 units per second every second, so after 2 seconds an orb that started
        // at 1 moves at about 21.
        speed += Time.deltaTime*10;
        gameObject.transform.Translate(new Vector3(0, 0, Time.deltaTime * speed));
        // A missing target, or a target with no parent, ends the orb at once, because the lines
        // below read target.position and target.parent.
        if (target ==null)
        {
            Destroy(gameObject);
            return;
        }
        if(target.parent == null)
        {
            Destroy(gameObject);
            return;
        }
        if (!target.parent.gameObject.activeSelf)
        {
            Destroy(gameObject);
        }
        
        if (target !=null)
        {

            // Aims 1.2 units above the target's pivot; the arrival test below uses the pivot
            // itself.
            Quaternion dr = Quaternion.LookRotation(target.position + new Vector3(0, 1.2f, 0) - transform.position);

            

            // rospeed starts at 0.1 and grows 1.3 per second, so turning gets sharper over time.
            // It passes 33.5 after about 25.7 seconds; then the orb snaps to face the target and
            // rospeed drops to 25, so the snap repeats roughly every 6.5 seconds.
            rospeed += Time.deltaTime*1.3f;
            if(rospeed>33.5f)
            {
                rospeed = 25;
                transform.LookAt(target);
            }else
            {
                  // Slerp clamps its factor to 1. At 60 frames per second the factor is about 0.05
                  // times rospeed, so the turn becomes an instant snap once rospeed reaches about
                  // 20.
                  transform.rotation = Quaternion.Slerp(transform.rotation, dr, Time.deltaTime * 3f * rospeed);
            }

          

            // Arrival means being within 1.98 units of the target's pivot, compared as squared
            // lengths so no square root is needed.
            if (Vector3.SqrMagnitude(target.position - gameObject.transform.position) < 1.98f * 1.98f )
            {
                GameObject lianjiefx = Instantiate(baofa, target.transform.position +new Vector3(0,1.2f,0), target.transform.rotation);
                // baofa must carry a jingyuandingwei component, or this line fails.
                lianjiefx.GetComponent<jingyuandingwei>().target = target.gameObject;


               

                // The branches are tried in order and only the first match applies. A target with
                // one of the listed Hit components therefore never feeds the player, and lv wins
                // over nuqi when both are set.
                if (target.gameObject.name=="xiaohuaiqing")
                {
                    // This target gains 20 life with no cap and, if it was dead, is returned to
                    // the idle and hit0 states.
                    target.gameObject.GetComponent<TorveroHit>().life += 20;
                    if(target.gameObject.GetComponent<TorveroHit>().state == TorveroHit.Hero_Hit.die)
                    {
                        target.gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.idle;
                        target.gameObject.GetComponent<TorveroHit>().state = TorveroHit.Hero_Hit.hit0;
                    }
                    
                }
                else if (target.GetComponent<TaldenixHit>())
                {
                    // Each enemy branch adds a fixed amount and clamps to lifemax: 5 for this and
                    // the next five types, then 6, 18, 8 and 10.
                    target.GetComponent<TaldenixHit>().life += 5f;
                    if (target.GetComponent<TaldenixHit>().life> target.GetComponent<TaldenixHit>().lifemax)
                    {
                        target.GetComponent<TaldenixHit>().life = target.GetComponent<TaldenixHit>().lifemax;
                    }
                }
                else if (target.GetComponent<BTaldenixHit>())
                {
                    target.GetComponent<BTaldenixHit>().life += 5f;
                    if (target.GetComponent<BTaldenixHit>().life > target.GetComponent<BTaldenixHit>().lifemax)
                    {
                        target.GetComponent<BTaldenixHit>().life = target.GetComponent<BTaldenixHit>().lifemax;
                    }
                }
                else if (target.GetComponent<BianfuHit>())
                {
                    target.GetComponent<BianfuHit>().life += 5f;
                    if (target.GetComponent<BianfuHit>().life > target.GetComponent<BianfuHit>().lifemax)
                    {
                        target.GetComponent<BianfuHit>().life = target.GetComponent<BianfuHit>().lifemax;
                    }
                }
                else if (target.GetComponent<GouHit>())
                {
                    target.GetComponent<GouHit>().life += 5f;
                    if (target.GetComponent<GouHit>().life > target.GetComponent<GouHit>().lifemax)
                    {
                        target.GetComponent<GouHit>().life = target.GetComponent<GouHit>().lifemax;
                    }
                }
                else if (target.GetComponent<BGouHit>())
                {
                    target.GetComponent<BGouHit>().life += 5f;
                    if (target.GetComponent<BGouHit>().life > target.GetComponent<BGouHit>().lifemax)
                    {
                        target.GetComponent<BGouHit>().life = target.GetComponent<BGouHit>().lifemax;
                    }
                }
                else if (target.GetComponent<XlxHit>())
                {
                    target.GetComponent<XlxHit>().life += 5f;
                    if (target.GetComponent<XlxHit>().life > target.GetComponent<XlxHit>().lifemax)
                    {
                        target.GetComponent<XlxHit>().life = target.GetComponent<XlxHit>().lifemax;
                    }
                }
                else if (target.GetComponent<ZlxHit>())
                {
                    target.GetComponent<ZlxHit>().life += 5f;
                    if (target.GetComponent<ZlxHit>().life > target.GetComponent<ZlxHit>().lifemax)
                    {
                        target.GetComponent<ZlxHit>().life = target.GetComponent<ZlxHit>().lifemax;
                    }
                }
                else if (target.GetComponent<GarrovelHit>())
                {
                    target.GetComponent<GarrovelHit>().life += 6f;
                    if (target.GetComponent<GarrovelHit>().life > target.GetComponent<GarrovelHit>().lifemax)
                    {
                        target.GetComponent<GarrovelHit>().life = target.GetComponent<GarrovelHit>().lifemax;
                    }
                }
                else if (target.GetComponent<ShixueHit>())
                {
                    target.GetComponent<ShixueHit>().life += 18f;
                    if (target.GetComponent<ShixueHit>().life > target.GetComponent<ShixueHit>().lifemax)
                    {
                        target.GetComponent<ShixueHit>().life = target.GetComponent<ShixueHit>().lifemax;
                    }
                }
                else if(target.GetComponent<FjHit>())
                {
                    target.GetComponent<FjHit>().life += 8f;
                    if (target.GetComponent<FjHit>().life > target.GetComponent<FjHit>().lifemax)
                    {
                        target.GetComponent<FjHit>().life = target.GetComponent<FjHit>().lifemax;
                    }
                }
                else if (target.GetComponent<TufuHit>())
                {
                    target.GetComponent<TufuHit>().life += 10f;
                    if (target.GetComponent<TufuHit>().life > target.GetComponent<TufuHit>().lifemax)
                    {
                        target.GetComponent<TufuHit>().life = target.GetComponent<TufuHit>().lifemax;
                    }
                }
                else if (lv)
                {

                    // A net game always adds 6. Offline the gain falls as zhuangtai.hard rises,
                    // e.g. hard 3 adds 4, and a hard value outside 1 to 6 adds nothing.
                    if (ralretix.NetMgr.isNetGame==true)
                    {
                        zhuangtai.life_nan1 += 6f;
                    }else
                    {
                         if (zhuangtai.hard == 1 || zhuangtai.hard == 2)
                        {
                            zhuangtai.life_nan1 += 5;
                        }
                        else if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
                        {
                            zhuangtai.life_nan1 += 4;
                        }
                        else if (zhuangtai.hard == 5 || zhuangtai.hard == 6)
                        {
                            zhuangtai.life_nan1 += 3;
                        }
                    }
                  

                    if (zhuangtai.life_nan1 > zhuangtai.lifemax_nan1)
                    {
                        zhuangtai.life_nan1 = zhuangtai.lifemax_nan1;
                    }
                    // The clamped value is copied after every change, so waiguajiance.lifepd
                    // equals the new life value.
                    waiguajiance.lifepd = zhuangtai.life_nan1;
                }
                else if (nuqi)
                {
                    zhuangtai.nuqi_nan1 += 2f;
                    if (zhuangtai.nuqi_nan1 > zhuangtai.nuqimax_nan1)
                    {
                        zhuangtai.nuqi_nan1 = zhuangtai.nuqimax_nan1;
                    }
                    waiguajiance.nuqipd = zhuangtai.nuqi_nan1;
                }else
                {
                 

                    // In the sence_xinshoujiaoxue scene this orb gives nothing; elsewhere it adds
                    // 8 jingyuan, or 9 when citiao21 is non-zero.
                    if(SceneManager.GetActiveScene().name != "sence_xinshoujiaoxue")
                    {
                        zhuangtai.jingyuan += 8;
                        if (zhuangtai.citiao21 != 0)
                        {
                                zhuangtai.jingyuan += 1;
                        }
                    }                  
                }
                Destroy(gameObject);
               
            }
        }
        else
        {
            Destroy(gameObject);
        }


            // rospeed passes 2 about 1.5 seconds after spawn. From then on a dazhao orb is pinned
            // at speed 25 every frame instead of accelerating.
            if (dazhao && rospeed>2)
            {
                speed = 25;
            }
           
     

	}
    



}
