/*
 * Drives the companion ren after target through a state machine kept in xunlu_zhuangtai, and does
 * nothing unless maincc.gamenum is 1. State 1 follows on the NavMesh. State 2 plays a scripted
 * jump toward luodi after OnTriggerEnter meets a xunlu_tiaoyue object. State 3 lerps onto luodi
 * while the landing clip plays, then returns to 1. The agent is off whenever the script moves the
 * transform itself.
 */
using UnityEngine;
using UnityEngine.AI;
public class xunlu_nan2 : MonoBehaviour
{
    public GameObject target;
    public GameObject ren;
    /// <summary>
    /// Remembers the last distance band, 1 for chasing and 0 for standing, so a gap between 6.7 and
    /// 8 keeps the previous behaviour instead of flickering.
    /// </summary>
    private int num;
    GameObject luodi;
    int qitiaopd;

    //寻路状态
    public int xunlu_zhuangtai = 1;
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
                var distancecc = Vector3.Distance(ren.transform.position, target.transform.position);

                #region 4btai

                // Example: at 7.5 after chasing from 10, num is 1 and the follower keeps running;
                // at 7.5 after standing at 5, num is 0 and it stays idle.
                if (distancecc < 6.7f)
                {
                    ren.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.idle;
                    ren.GetComponent<Animation>().CrossFade("zhanlidaiji", 0.2f);
                    ren.GetComponent<NavMeshAgent>().enabled = false;
                    num = 0;
                }
                else if (distancecc > 8)
                {

                    // While the target's person is airborne and closer than 35, the follower
                    // waits; the early return leaves num unchanged.
                    if (!target.GetComponent<MouseLookcc>().person.GetComponent<CharacterController>().isGrounded && distancecc < 35)
                    {
                        ren.GetComponent<NavMeshAgent>().enabled = false;
                        ren.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.idle;
                        ren.GetComponent<Animation>().CrossFade("zhanlidaiji", 0.2f);
                        return;
                    }

                    // A gap of 20 gives speed 18 to catch up; a gap of 12 gives 5.8.
                    if (distancecc > 18) ren.GetComponent<NavMeshAgent>().speed = 18; else ren.GetComponent<NavMeshAgent>().speed = 5.8f;
                    ren.GetComponent<NavMeshAgent>().enabled = true;
                    ren.GetComponent<NavMeshAgent>().SetDestination(target.transform.position);
                    // A remainingDistance of zero plays the idle clip while the agent stays
                    // enabled.
                    if (ren.GetComponent<NavMeshAgent>().remainingDistance > 0)
                    {
                        ren.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.die;
                        ren.GetComponent<Animation>()["run"].speed = 1.0f;
                        ren.GetComponent<Animation>().CrossFade("run", 0.2f);
                    }
                    else
                    {
                        ren.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.idle;
                        ren.GetComponent<Animation>().CrossFade("zhanlidaiji", 0.2f);
                    }
                    num = 1;


                    //过渡
                }
                else if (num == 1)
                {
                    ren.GetComponent<NavMeshAgent>().enabled = true;
                    ren.GetComponent<NavMeshAgent>().SetDestination(target.transform.position);
                    if (ren.GetComponent<NavMeshAgent>().remainingDistance > 0)
                    {
                        ren.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.die;
                        ren.GetComponent<Animation>()["run"].speed = 1.0f;
                        ren.GetComponent<Animation>().CrossFade("run", 0.2f);
                    }
                    else
                    {
                        ren.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.idle;
                        ren.GetComponent<Animation>().CrossFade("zhanlidaiji", 0.2f);
                    }
                }
                else if (num == 0)
                {
                    ren.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.idle;
                    ren.GetComponent<Animation>().CrossFade("zhanlidaiji", 0.2f);
                    ren.GetComponent<NavMeshAgent>().enabled = false;
                }
                //过渡
                #endregion
            }

        }
        else if (xunlu_zhuangtai == 2)
        {
            // Disabled so the direct position writes below are not overridden by the agent.
            ren.GetComponent<NavMeshAgent>().enabled = false;

            //提前进行位置赋值，防止0.3秒跳
            if (ren.GetComponent<Animation>()["jumpqitiao"].time > 0f)
            {
                // Only x and z close in, by deltaTime*3 of the gap per frame (about 6% at 50 fps);
                // height is left to the rise and fall steps.
                ren.transform.position = new Vector3(Vector3.Lerp(ren.transform.position, luodi.transform.position, Time.deltaTime * 3f).x, ren.transform.position.y, Vector3.Lerp(ren.transform.position, luodi.transform.position, Time.deltaTime * 3f).z);
            }


            //提前进行位置赋值，防止0.3秒跳

            ren.GetComponent<Animation>().CrossFade("jumpqitiao", 0.2f);

            // Coming within 2 units of luodi ends the jump early; the landing clip then starts 0.1
            // s in.
            if (Vector3.Distance(ren.gameObject.transform.position, luodi.transform.position) < 2 )
            {
                ren.GetComponent<Animation>()["jumpluodi"].time = 0.1f;
                xunlu_zhuangtai = 3;
            }

            // Rises 5 units per second during the first 0.56 s of the take-off clip. Otherwise,
            // including while its time is still 0, it falls 6 units per second.
            if (ren.GetComponent<Animation>()["jumpqitiao"].time < 0.56f && ren.GetComponent<Animation>()["jumpqitiao"].time > 0f)
            {
                ren.gameObject.transform.position += new Vector3(0, Time.deltaTime * 5, 0);
            }
            else
            {
                ren.gameObject.transform.position -= new Vector3(0, Time.deltaTime * 6, 0);
            }
            // fps.ccyanchi widens the end margin, so a larger value ends take-off earlier.
            if (ren.GetComponent<Animation>()["jumpqitiao"].time > ren.GetComponent<Animation>()["jumpqitiao"].length - 0.1f - fps.ccyanchi)
            {
                ren.GetComponent<Animation>()["jumpluodi"].time = 0.1f;
                xunlu_zhuangtai = 3;

            }
        }

        // Not chained with else, so a switch to 3 made earlier this frame starts landing in the
        // same frame.
        if (xunlu_zhuangtai == 3)
        {
            // A lerp factor of deltaTime*10 closes about 20% of the remaining gap per frame at 50
            // fps.
            ren.transform.position = Vector3.Lerp(ren.transform.position, luodi.transform.position, Time.deltaTime * 10f);
            ren.GetComponent<Animation>().CrossFade("jumpluodi", 0.2f);
            // Only here does control return to state 1 with the agent re-enabled.
            if (ren.GetComponent<Animation>()["jumpluodi"].time > ren.GetComponent<Animation>()["jumpluodi"].length - 0.15f - fps.ccyanchi)
            {
                ren.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.idle;
                ren.GetComponent<Animation>().CrossFade("zhanlidaiji", 0.2f);
                xunlu_zhuangtai = 1;
                ren.GetComponent<NavMeshAgent>().enabled = true;
            }
        }



    }

    #region 跳跃解决

    /// <summary>
    /// Fires for colliders on this script's object. The trigger must be named exactly xunlu_tiaoyue
    /// and carry xunlu_tiao, whose luodi_target becomes the landing point.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        //当碰撞跳远元件
        if (other.gameObject.name == "xunlu_tiaoyue")
        {
            //其一，设置寻路状态
            xunlu_zhuangtai = 2;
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
