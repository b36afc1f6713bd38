/*
 * While the object named fj stays in the trigger, parents fj (fjwuqi 0, 1, 2, 3 or 5) or fl
 * (fjwuqi 4) to this object so that it moves along. On exit it puts that object back under zhujue;
 * other fjwuqi values do nothing.
 */
using UnityEngine;

public class jiguan_ziwuti : MonoBehaviour
{
    public GameObject zhujue;
    public GameObject fj;
    public GameObject fl;
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }
    //检测主角手持武器是否连接傻逼机关
    void OnTriggerStay(Collider other)
    {
        if (other.gameObject.name == "fj")
        {
            if (zhuangtai.fjwuqi == 0 || zhuangtai.fjwuqi == 1 || zhuangtai.fjwuqi == 2 || zhuangtai.fjwuqi == 3 || zhuangtai.fjwuqi == 5)
            {

                fj.transform.parent = gameObject.transform;

            }
            else if (zhuangtai.fjwuqi == 4)
            {

                fl.transform.parent = gameObject.transform;
            }

        }
    }
    void OnTriggerExit(Collider other)
    {

        if (other.gameObject.name == "fj")
        {

            if (zhuangtai.fjwuqi == 0 || zhuangtai.fjwuqi == 1 || zhuangtai.fjwuqi == 2 || zhuangtai.fjwuqi == 3 || zhuangtai.fjwuqi == 5)
            {

                fj.transform.parent = zhujue.transform;
                // Setting parent keeps world scale, which changes localScale under a scaled
                // parent, so fixed local scales are restored here: 1.17 for fj, and 1.29 and 1.3
                // for fl.
                fj.transform.localScale = new Vector3(1.17f, 1.17f, 1.17f);

            }
            else if (zhuangtai.fjwuqi == 4)
            {

                fl.transform.parent = zhujue.transform;
                fl.transform.localScale = new Vector3(1.29f, 1.3f, 1.3f);
            }
        }
    }
}
