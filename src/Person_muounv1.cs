/*
 * Each instance resolves a source object once in Start and then follows it every frame. A zhu
 * instance uses the scene object welnetro and replays its run or idle clips on its own Animation;
 * any other instance copies local position, rotation and scale from its source node. With
 * jiagenjiedian set, Start spreads the script to every descendant, and each copy resolves its own
 * source when its Start runs.
 */
using UnityEngine;

/// <summary>
/// Puppet copy of the character named welnetro: the root mirrors idle and run animations, every other
/// node copies the local transform of the same-named node.
/// </summary>
public class Person_muounv1 : MonoBehaviour {

    public GameObject oldman;
    public bool zhu;
    public bool jiagenjiedian;
    GameObject person;//自己
    Transform[] trancc;
    string dhname;

    //取消人物镜像
    Transform[] hingeJoints;
    //取消人物镜像






    // Use this for initialization
    void Start () {

        // A non-zhu instance with no oldman assigned needs welnetro to exist at this point,
        // because Example searches its hierarchy.
        person = GameObject.Find("welnetro");
        Example();
        if (jiagenjiedian)
        {
            // The list includes this object, which already has the script and is skipped. Added
            // copies start with zhu and jiagenjiedian false, so they become transform copiers and
            // add no further copies.
            trancc = gameObject.GetComponentsInChildren<Transform>();//将所有下级编号全部加上此脚本，方便操作
            foreach (Transform tran in trancc)
            {
                if (!tran.GetComponent<Person_muounv1>()) tran.gameObject.AddComponent<Person_muounv1>();
            }
        }
    }

    // Update is called once per frame
    void Update () {
        if (zhu)//如果是主机模型，放入动画播放
        {
            if (gameObject.GetComponent<Animation>())//动画系统判定，只要是自己有动画的，都会同步，若不是最好不要放这个脚本进去
            {
                // Run is mirrored only once the source's run clip has advanced past zero and its
                // PersonAnimation_nv1 state is run. Copying speed and time keeps both clips on the
                // same frame, not just the same clip.
                if(oldman.GetComponent<Animation>().IsPlaying("run") && oldman.GetComponent<Animation>()["run"].time>0f  && oldman.GetComponent<PersonAnimation_nv1>().state==PersonAnimation_nv1.Hero_State.run)
                {
                    gameObject.GetComponent<Animation>().CrossFade("run", 0.2f);
                    gameObject.GetComponent<Animation>()["run"].speed = oldman.GetComponent<Animation>()["run"].speed;
                    gameObject.GetComponent<Animation>()["run"].time= oldman.GetComponent<Animation>()["run"].time;
                }
                else if (oldman.GetComponent<Animation>().IsPlaying("xiuxiandaiji1") && oldman.GetComponent<PersonAnimation_nv1>().state == PersonAnimation_nv1.Hero_State.idle)
                { gameObject.GetComponent<Animation>().CrossFade("xiuxiandaiji1", 0.2f); }
                else if (oldman.GetComponent<Animation>().IsPlaying("xiuxiandaiji2") && oldman.GetComponent<PersonAnimation_nv1>().state == PersonAnimation_nv1.Hero_State.idle)
                { gameObject.GetComponent<Animation>().CrossFade("xiuxiandaiji2", 0.2f); }
                else
                { gameObject.GetComponent<Animation>().Stop();}
            }
        }
        else
        {
            if (oldman != null)
            {

                gameObject.transform.localPosition = oldman.transform.localPosition;
                gameObject.transform.localEulerAngles = oldman.transform.localEulerAngles;
                gameObject.transform.localScale = oldman.transform.localScale;
            }
        }
    }

    void Example()
    {
        if (zhu == false)
        {
            if (oldman == null)
            {
                hingeJoints = person.GetComponentsInChildren<Transform>();
                foreach (Transform hinge in hingeJoints)
                {//原本人物的所有子下级中寻找相同的模型物体
                    // Duplicate names resolve to the first match in the order
                    // GetComponentsInChildren returns. With no match, oldman stays null and Update
                    // leaves this node alone.
                    if (hinge.gameObject.name == gameObject.name)
                    {
                        oldman = hinge.gameObject;
                        break;
                    }

                }
            }
        }
        else
        {
            // A zhu instance always replaces any Inspector-assigned oldman with welnetro.
            oldman = person;
        }

    }
}
