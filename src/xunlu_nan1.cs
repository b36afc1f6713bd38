/*
 * Drives a companion that follows a target with a NavMeshAgent and jumps gaps along a scripted
 * arc. It is a three-state machine held in xunlu_zhuangtai: 1 walks or waits depending on
 * distance, 2 rises and drifts toward a landing point, and 3 settles onto that point and returns
 * to 1. A trigger named xunlu_tiaoyue starts the jump and supplies the landing point, and an
 * off-mesh link goes straight to landing. The agent is off whenever the script moves the character
 * itself or holds it still.
 */
using UnityEngine;
using UnityEngine.AI;

public class xunlu_nan1 : MonoBehaviour
{
    public GameObject target;                       // 目标
    public GameObject ren;                          // 自己
    /// <summary>
    /// Remembers whether the character was last chasing (1) or resting (0), which decides what it
    /// does between 6.8 and 8 units.
    /// </summary>
    int num = 0;                                    // 记时器
    GameObject luodi;                               // 当现跳马的是把它下来的落地地点

    int qitiaopd;
    public int xunlu_zhuangtai = 1;
    void Start()
    {
    }

    // Update is called once per frame 
    void Update()
    {
        if (maincc.gamenum != 1)
            return;
        if (xunlu_zhuangtai == 1)
        {
            //跳马
            if (ren.GetComponent<NavMeshAgent>().isOnOffMeshLink)
            {
                // Landing then pulls the character toward luodi, the point kept from the last jump
                // trigger.
                xunlu_zhuangtai = 3;
                //特定的动画不用寻路
            }
            else
            {
                //获得距离
                float juli = Vector3.Distance(ren.transform.position, target.transform.position);
                //人物和英雄距离比较近
                if (juli < 6.8f)
                {
                    ren.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
                    ren.GetComponent<Animation>().CrossFade("daiji", 0.2f);//动画
                    ren.GetComponent<NavMeshAgent>().enabled = false;//用什么堵塞寻路
                    num = 0;
                }
                else if (juli > 8)//人物和人物距离比较噶远
                {
                    // Between 8 and 15 units, the character waits while the person referenced by
                    // the target's MouseLookcc is in the air; beyond 15 units it chases anyway.
                    if (!target.GetComponent<MouseLookcc>().person.GetComponent<CharacterController>().isGrounded && juli < 15f)
                    {
                        ren.GetComponent<NavMeshAgent>().enabled = false;//用什么堵塞寻路
                        ren.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
                        ren.GetComponent<Animation>().CrossFade("daiji", 0.2f);//动画
                    }
                    else
                    {
                        // Beyond 18 units the agent runs at 18 to catch up; otherwise it moves at
                        // 6.5.
                        if (juli > 18)
                            ren.GetComponent<NavMeshAgent>().speed = 18;
                        else
                            ren.GetComponent<NavMeshAgent>().speed = 6.5f;
                        ren.GetComponent<NavMeshAgent>().enabled = true;
                        //该满速奔跑
                        ren.GetComponent<NavMeshAgent>().SetDestination(target.transform.position);//目标在哪
                        if (ren.GetComponent<NavMeshAgent>().remainingDistance > 0)
                        {
                            ren.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.die;
                            ren.GetComponent<Animation>()["run"].speed = 1;
                            ren.GetComponent<Animation>().CrossFade("run", 0.2f);
                        }
                        else
                        {
                            ren.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
                            ren.GetComponent<Animation>().CrossFade("daiji", 0.2f);//动画
                        }
                        num = 1;
                    }
                }
                else
                 if (num == 1)
                {
                    // The band from 6.8 to 8 keeps the previous choice. Coming in from 10 units,
                    // num is 1, so the chase goes on until under 6.8. Resting at 6.5 and drifting
                    // out to 7.5 keeps num at 0, so the character stays idle until past 8.
                    ren.GetComponent<NavMeshAgent>().enabled = true;
                    //该满速奔跑
                    ren.GetComponent<NavMeshAgent>().SetDestination(target.transform.position);//目标在哪
                    if (ren.GetComponent<NavMeshAgent>().remainingDistance > 0)
                    {
                        ren.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.die;
                        ren.GetComponent<Animation>()["run"].speed = 1;
                        ren.GetComponent<Animation>().CrossFade("run", 0.2f);
                    }
                    else
                    {
                        ren.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
                        ren.GetComponent<Animation>().CrossFade("daiji", 0.2f);//动画
                    }
                }
                else
                if (num == 0)
                {
                    ren.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
                    ren.GetComponent<Animation>().CrossFade("daiji", 0.2f);//动画
                    ren.GetComponent<NavMeshAgent>().enabled = false;
                }

            }
        }
        else
            if (xunlu_zhuangtai == 2)
        {

            //起跳



            ren.GetComponent<NavMeshAgent>().enabled = false;
            // Horizontal drift starts only once the takeoff clip is playing. Each frame closes
            // deltaTime times 3 of the gap, about 5 percent at 60 frames per second, while height
            // is handled below.
            if (ren.GetComponent<Animation>()["jumpqitiao"].time > 0)
                ren.transform.position = new Vector3(Vector3.Lerp(ren.transform.position, luodi.transform.position, Time.deltaTime * 3).x, ren.transform.position.y, Vector3.Lerp(ren.transform.position, luodi.transform.position, Time.deltaTime * 3).z);
            ren.GetComponent<Animation>().CrossFade("jumpqitiao", 0.2f);
            // Either coming within 2 units of the landing point or the takeoff clip nearly ending
            // hands over to landing, with jumpluodi started 0.1 seconds in.
            if (Vector3.Distance(ren.gameObject.transform.position, luodi.transform.position) < 2)
            {
                ren.GetComponent<Animation>()["jumpluodi"].time = 0.1f;
                xunlu_zhuangtai = 3;
            }
            
            
            // The first 0.56 seconds of the takeoff clip raise the character 5 units per second.
            // At any other time, including before the clip starts, it drops 6 units per second.
            if (ren.GetComponent<Animation>()["jumpqitiao"].time < 0.56f && ren.GetComponent<Animation>()["jumpqitiao"].time > 0f)
                ren.gameObject.transform.position += new Vector3(0, Time.deltaTime * 5, 0);
            else
                ren.gameObject.transform.position -= new Vector3(0, Time.deltaTime * 6, 0);
            if (ren.GetComponent<Animation>()["jumpqitiao"].time > ren.GetComponent<Animation>()["jumpqitiao"].length - 0.1f - fps.ccyanchi)
            {
                ren.GetComponent<Animation>()["jumpluodi"].time = 0.1f;
                xunlu_zhuangtai = 3;
            }


            

        }
        // This is a separate if, not an else, so a switch from 2 to 3 runs its first landing step
        // in the same frame.
        if (xunlu_zhuangtai == 3)
        {
            //落地 

            ren.transform.position = Vector3.Lerp(ren.transform.position, luodi.transform.position, Time.deltaTime * 10);
            ren.GetComponent<Animation>().CrossFade("jumpluodi", 0.2f);
            // When the landing clip is within 0.15 seconds plus fps.ccyanchi of its end, control
            // returns to following and the agent is switched back on.
            if (ren.GetComponent<Animation>()["jumpluodi"].time > ren.GetComponent<Animation>()["jumpluodi"].length - 0.15f - fps.ccyanchi)
            {
                ren.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
                ren.GetComponent<Animation>().CrossFade("daiji", 0.2f);
                xunlu_zhuangtai = 1;
                ren.GetComponent<NavMeshAgent>().enabled = true;
            }
        }
    }
    //触发区域肯定是有地方转化成跳马状态
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "xunlu_tiaoyue")
        {
            xunlu_zhuangtai = 2;
            luodi = other.gameObject.GetComponent<xunlu_tiao>().luodi_target;
            qitiaopd = 1;
            ren.transform.LookAt(luodi.transform);
            // Keeps only the yaw from LookAt, so the character stays upright even when the landing
            // point is higher or lower.
            ren.transform.eulerAngles = new Vector3(0, ren.transform.eulerAngles.y, 0);
        }
    }

}
