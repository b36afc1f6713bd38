/*
 * Moves the companion ren after target through a state machine in xunlu_zhuangtai, active only
 * while maincc.gamenum is 1. State 1 follows with the NavMeshAgent. State 2 is a scripted jump
 * begun by OnTriggerEnter on a xunlu_tiaoyue object. State 3 lerps ren onto luodi during the
 * landing clip, then hands back to 1. The agent is disabled while the script writes positions
 * directly and re-enabled on landing.
 */
using UnityEngine;
using UnityEngine.AI;
public class xunlu_nv1 : MonoBehaviour
{
    public GameObject target;
    public GameObject ren;
    /// <summary>
    /// Holds the last distance band, 1 for chasing or 0 for standing. It decides what happens
    /// between 3 and 3.9, so the follower does not toggle at a single threshold.
    /// </summary>
    private int num;
    GameObject luodi;
    int qitiaopd;

    //寻路状态
    public int xunlu_zhuangtai=1;
    //寻路状态


    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        if (maincc.gamenum != 1)
        {
            return;
        }
        
        if (xunlu_zhuangtai == 1)
        {
            //跳跃状态
            if (ren.GetComponent<NavMeshAgent>().isOnOffMeshLink)
            {
                //导航组件设置的特定位置，无法根据时间判定落地,所以我设置状态3来实现落地
                xunlu_zhuangtai = 3;
            }
            else
            {
                var distancecc = Vector3.Distance(ren.transform.position,target.transform.position);
  
                #region 4btai

                // Example: at 3.5 after approaching from 6, num is 1 and it keeps running; at 3.5
                // after standing at 2, it stays idle.
                if (distancecc < 3)
                {
                    ren.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.idle;
                    ren.GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
                    ren.GetComponent<NavMeshAgent>().enabled = false;
                    num = 0;
                }
                else if (distancecc > 3.9f)//如果大于4_0，跟随
                {

                    // While the target's person is off the ground within 15, the follower stands
                    // and waits, returning before num is updated.
                    if (target.GetComponent<MouseLookcc>().person.GetComponent<CharacterController>().isGrounded == false && distancecc < 15)
                    {
                        ren.GetComponent<NavMeshAgent>().enabled = false;
                        ren.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.idle;
                        ren.GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
                        return;
                    }

                    // At a gap of 20 the agent moves at 16; at 10 it moves at 5.8.
                    if (distancecc > 15) ren.GetComponent<NavMeshAgent>().speed = 16; else ren.GetComponent<NavMeshAgent>().speed = 5.8f;
                    ren.GetComponent<NavMeshAgent>().enabled = true;
                    ren.GetComponent<NavMeshAgent>().SetDestination(target.transform.position);
                    if (ren.GetComponent<NavMeshAgent>().remainingDistance > 0)
                    {
                        ren.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.die;
                        // The chase band plays run at 1.3, while the in-between band below plays
                        // it at 1.0.
                        ren.GetComponent<Animation>()["run"].speed = 1.3f;
                        ren.GetComponent<Animation>().CrossFade("run", 0.2f);
                    }
                    else
                    {
                        ren.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.idle;
                        ren.GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
                    }
                    num = 1;


                    //过渡
                }
                else  if(num==1)
                {
                    ren.GetComponent<NavMeshAgent>().enabled = true;
                    ren.GetComponent<NavMeshAgent>().SetDestination(target.transform.position);
                    if (ren.GetComponent<NavMeshAgent>().remainingDistance > 0)
                    {
                        ren.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.die;
                        ren.GetComponent<Animation>()["run"].speed = 1.0f;
                        ren.GetComponent<Animation>().CrossFade("run", 0.2f);
                    }
                    else
                    {
                        ren.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.idle;
                        ren.GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
                    }
                }
                else if (num == 0)
                {
                    ren.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.idle;
                    ren.GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
                    ren.GetComponent<NavMeshAgent>().enabled = false;
                }
                //过渡
                #endregion
            }

        }
        else if(xunlu_zhuangtai==2)
        {
            // Disabled so the script's position writes are not overridden by the agent.
            ren.GetComponent<NavMeshAgent>().enabled = false;

            //提前进行位置赋值，防止0.3秒跳
            if (ren.GetComponent<Animation>()["jumpqitiao"].time > 0f)
            {
                // Only x and z are pulled toward luodi, by deltaTime*3 of the gap per frame;
                // height is handled by the rise and fall steps.
                ren.transform.position=new Vector3(Vector3.Lerp(ren.transform.position, luodi.transform.position,Time.deltaTime*3f).x,ren.transform.position.y, Vector3.Lerp(ren.transform.position, luodi.transform.position, Time.deltaTime * 3f).z);
                }


            //提前进行位置赋值，防止0.3秒跳

            ren.GetComponent<Animation>().CrossFade("jumpqitiao", 0.2f);
            // Take-off plays at 0.7 speed, so the clip-time thresholds below take longer in real
            // time: 0.56 s of clip time lasts 0.8 s.
            ren.GetComponent<Animation>()["jumpqitiao"].speed = 0.7f;

            // Within 2 units of luodi, landing starts from the clip's beginning.
            if (Vector3.Distance(ren.gameObject.transform.position, luodi.transform.position) < 2  )
            {
                ren.GetComponent<Animation>()["jumpluodi"].time = 0f;
                xunlu_zhuangtai = 3;
            }

            // Rises 2 units per second while the take-off clip time is between 0 and 0.56, and
            // otherwise falls 4 units per second.
            if (ren.GetComponent<Animation>()["jumpqitiao"].time < 0.56f && ren.GetComponent<Animation>()["jumpqitiao"].time > 0f)
            {
                ren.gameObject.transform.position += new Vector3(0, Time.deltaTime * 2, 0);
            }
            else
            {
                ren.gameObject.transform.position -= new Vector3(0, Time.deltaTime * 4,0);
            }
            // fps.ccyanchi adds to the 0.1 margin, so a larger value hands over to landing sooner.
            if (ren.GetComponent<Animation>()["jumpqitiao"].time > ren.GetComponent<Animation>()["jumpqitiao"].length - 0.1f - fps.ccyanchi)
            {
                ren.GetComponent<Animation>()["jumpluodi"].time = 0f;
                xunlu_zhuangtai = 3;

            }
        }

        // Checked separately, so a switch to 3 this frame is handled in the same frame.
        if (xunlu_zhuangtai == 3)
        {
            ren.transform.position = Vector3.Lerp(ren.transform.position, luodi.transform.position, Time.deltaTime*10f);
            ren.GetComponent<Animation>().CrossFade("jumpluodi", 0.2f);
            // At 0.6 speed the landing clip plays slower, so the 0.15 + fps.ccyanchi end margin
            // lasts longer in real time.
            ren.GetComponent<Animation>()["jumpluodi"].speed = 0.6f;
            if (ren.GetComponent<Animation>()["jumpluodi"].time > ren.GetComponent<Animation>()["jumpluodi"].length - 0.15f - fps.ccyanchi)
            {
                ren.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.idle;
                ren.GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
                xunlu_zhuangtai = 1;
                // State 1 resumes only here, with the agent enabled again.
                ren.GetComponent<NavMeshAgent>().enabled = true;
            }
        }



    }

    #region 跳跃解决

    private void OnTriggerEnter(Collider other)
    {
        //当碰撞跳远元件
        if (other.gameObject.name == "xunlu_tiaoyue")
        {
            //其一，设置寻路状态
            xunlu_zhuangtai = 2;
            // Starts the take-off clip 0.2 s in rather than at zero.
            ren.GetComponent<Animation>()["jumpqitiao"].time = 0.2f;
            // luodi comes from the trigger's xunlu_tiao component, and states 2 and 3 steer toward
            // it.
            luodi = other.gameObject.GetComponent<xunlu_tiao>().luodi_target;
            //设置起跳判断
            qitiaopd = 1;

            //其二，设置朝向施法目标
            ren.transform.LookAt(luodi.transform);
            //设置朝向时，其他两值设为0
            ren.transform.eulerAngles = new Vector3(0, ren.transform.eulerAngles.y, 0);

        }
        //当碰撞跳远元件

    }

    #endregion


}
