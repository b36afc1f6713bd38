/*
 * While dizhuan is active and jiangluo is off, raises this object at speed units per second and
 * keeps diaoluo 0.7 below it. When diaoluo_hei.ui_colora equals exactly 1, both snap back to the
 * starting height oldy. With jiangluo set, it only points diaoluo_hei.target at huilai2.
 */
using UnityEngine;

public class jiguan_yanjiang : MonoBehaviour
{
    private float oldy;
    //使用其他物体挡住
    public GameObject dizhuan;
    public GameObject diaoluo;
    public float speed = 1.0f;
    public bool jiangluo;
    public GameObject huilai2;

    // Use this for initialization
    void Start()
    {
        // The starting height that the reset returns to.
        oldy = transform.position.y;
    }

    // Update is called once per frame
    void Update()
    {
        if (!jiangluo)
        {
            if (dizhuan.activeSelf)
            {
                transform.Translate(new Vector3(0, Time.deltaTime * speed, 0));
                diaoluo.transform.position = new Vector3(diaoluo.transform.position.x, gameObject.transform.position.y - 0.7f, diaoluo.transform.position.z);
                if (diaoluo.GetComponent<diaoluo_hei>().ui_colora == 1)
                {
                    transform.position = new Vector3(transform.position.x, oldy, transform.position.z);
                    diaoluo.transform.position = new Vector3(diaoluo.transform.position.x, oldy - 0.7f, diaoluo.transform.position.z);
                }
            }
        }
        else
        {
            diaoluo.GetComponent<diaoluo_hei>().target = huilai2;
        }

    }
}
