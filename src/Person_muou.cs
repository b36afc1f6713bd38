/*
 * Makes a copy skeleton follow a hero's skeleton. At start, each bone finds the bone with the same
 * name under the object named oldname, then copies that bone's local position, rotation and scale
 * every frame. A root with jiagenjiedian set adds this component to every descendant bone and
 * passes oldname on, so each copy finds its own match in its own Start. With zhu set, the object
 * links to the hero object itself and copies nothing.
 */
using UnityEngine;
public class Person_muou : MonoBehaviour 
{
    public string oldname = "lh";                                 //自己原来的名字

    public GameObject oldman;                        //自己真实的骨骼，英雄

    public bool zhu;                                //主骨骼
    public bool jiagenjiedian;                      //是否加到每根节点
    private GameObject person;                      // 能操作的本尊
    private string dhname;                          // 动画的名字
    private Transform[] trancc;                     //骨骼的节点   
    private Transform[] hingeJoints;//骨骼下的子孙

    void Start()
    {
        // Must run before Example, which searches under person.
        person = GameObject.Find(oldname);           //找到英雄

        Example();
        if (jiagenjiedian)
        {
            // The list includes this object, which already has the component and is skipped. Added
            // copies keep jiagenjiedian false, so they do not spread it further.
            trancc = gameObject.GetComponentsInChildren<Transform>();
            foreach (Transform tr in trancc)            //给每根骨头脚本绑定用的
            {
                if (tr.GetComponent<Person_muou>() == false)
                {
                    tr.gameObject.AddComponent<Person_muou>();          //第一句话
                    tr.gameObject.GetComponent<Person_muou>().oldname = oldname;     //第二句话  通过改各种变量
                }
            }
        }

    }

    // Update is called once per frame
    void Update()
    {
        if (zhu)
        {
        }
        else
        {
            //把英雄身上的骨骼得到也管理这边的骨骼
            if (oldman != null)
            {
                // Skipped while no same-named bone was found, so such a bone stays where it is.
                gameObject.transform.localPosition = oldman.transform.localPosition;
                gameObject.transform.localEulerAngles = oldman.transform.localEulerAngles;
                gameObject.transform.localScale = oldman.transform.localScale;
            }
        }
    }



    void Example()
    {
        if (zhu == false)//如果不是主物体函数调用
        {
            if (oldman == null)
            {
                hingeJoints = person.GetComponentsInChildren<Transform>();//得到英雄身上的骨头
                foreach (Transform tr in hingeJoints)
                {
                    // The first transform whose name matches wins, and later duplicates are
                    // ignored.
                    if (tr.gameObject.name == this.gameObject.name)  //一个个筛选 找到人物身上此骨骼所对应的骨骼
                    {
                        oldman = tr.gameObject;
                        break;
                    }
                }
            }
        }
        else             //如果是主物体 SELF
        {
            if (oldman == null)
            {
                oldman = person;                   //可以直接改成oldman
            }
        }
    }
}
