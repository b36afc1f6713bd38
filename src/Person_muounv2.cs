/*
 * Binds a copy to the scene object qy, with oldman resolved once in Start. A zhu instance
 * crossfades its own Animation to whichever idle clip the source plays in the idle state, and
 * stops otherwise. Every other instance copies its source node's local transform each frame, and
 * jiagenjiedian spreads the script to all descendants as plain copiers.
 */
using UnityEngine;

public class Person_muounv2 : MonoBehaviour {

    public GameObject oldman;
    public bool zhu;//是否是主控制模型
    public bool jiagenjiedian;//给子级全加上此模型，使骨骼
    GameObject person;//自己
    Transform[] trancc;
    string dhname;

    //取消人物镜像
    Transform[] hingeJoints;
    //取消人物镜像





    // Use this for initialization
    void Start () {

        // Looked up once; a non-zhu instance with no oldman assigned needs qy to be present now.
        person = GameObject.Find("qy");
        Example();
        if (jiagenjiedian)//方法用来加到任何带有动画系统的人物模型上，为骨骼添加同步脚本
        {
            trancc = gameObject.GetComponentsInChildren<Transform>();//将所有下级编号全部加上此脚本，方便操作
            foreach (Transform tran in trancc)
            {
                if (!tran.GetComponent<Person_muounv2>()) tran.gameObject.AddComponent<Person_muounv2>();
            }
        }
    }

    // Update is called once per frame
    void Update () {
        if (zhu)//如果是主机模型，放入动画播放
        {
            if (gameObject.GetComponent<Animation>())//动画系统判定，只要是自己有动画的，都会同步，若不是最好不要放这个脚本进去
            {

                // Only the two idle clips are mirrored, so run or any other source clip stops this
                // animation.
                if (oldman.GetComponent<Animation>().IsPlaying("xiuxiandaiji1") && oldman.GetComponent<PersonAnimation_nv2>().state == PersonAnimation_nv2.Hero_State.idle)
                { gameObject.GetComponent<Animation>().CrossFade("xiuxiandaiji1", 0.2f); }
                else if (oldman.GetComponent<Animation>().IsPlaying("xiuxiandaiji2") && oldman.GetComponent<PersonAnimation_nv2>().state == PersonAnimation_nv2.Hero_State.idle)
                { gameObject.GetComponent<Animation>().CrossFade("xiuxiandaiji2", 0.2f); }
                else
                { gameObject.GetComponent<Animation>().Stop();}
            }
        }
        else
        {
            if(oldman!=null)
            {
               
                gameObject.transform.localPosition =oldman.transform.localPosition;
                gameObject.transform.localEulerAngles = oldman.transform.localEulerAngles;
                gameObject.transform.localScale = oldman.transform.localScale;
            }
        }
    }

    void Example()
    {
        if (zhu==false)
        {
            if (oldman==null)
            {
                hingeJoints = person.GetComponentsInChildren<Transform>();
                foreach (Transform hinge in hingeJoints)
                {//原本人物的所有子下级中寻找相同的模型物体
                    // The first same-named node wins; if none matches, oldman stays null and the
                    // node is never moved.
                    if (hinge.gameObject.name == gameObject.name )
                    {
                        oldman = hinge.gameObject;
                        break;
                    }

                }
            }
        }
        else if(oldman==null)
        {
            // An oldman set in the Inspector is kept; only an empty one falls back to qy.
            oldman = person;
        }

    }
}
