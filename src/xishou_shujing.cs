/*
 * Pulls the boss's ShujingCaozuo target toward this object along x and z, keeping its height. The
 * pull runs only while the target is within 20 units and this object's scale.x is above 0.6. The
 * object destroys itself if the boss or its target is gone.
 */
using UnityEngine;

public class xishou_shujing : MonoBehaviour {
    float showtime = 0;
    public GameObject boss;
    public float xishouspeed = 0.2f;
    public float overtime = 10;
    // Use this for initialization
    void Start() {

    }

    // Update is called once per frame
    void Update()
    {

        if (boss == null)
        {
            Destroy(gameObject);
            return;
        }
        if (boss.GetComponent<ShujingCaozuo>().target == null)
        {
            Destroy(gameObject);
            return;
        }

        // Targets named "fj", "lh" or "qy" are left alone once their zhuangtai life value is zero
        // or below.
        if (boss.GetComponent<ShujingCaozuo>().target.name == "fj" && zhuangtai.life_nan1 <= 0)
        {
            return;
        }
        if (boss.GetComponent<ShujingCaozuo>().target.name == "lh" && zhuangtai.life_nan2 <= 0)
        {
            return;
        }
        if (boss.GetComponent<ShujingCaozuo>().target.name == "qy" && zhuangtai.life_nv2 <= 0)
        {
            return;
        }
        if (boss.GetComponent<ShujingCaozuo>().target)
        {
            if (gameObject.transform.localScale.x > 0.6f)
            {
                if (Vector3.Distance(gameObject.transform.position, boss.GetComponent<ShujingCaozuo>().target.position)<20)
                {
                    // Each frame the target covers deltaTime * xishouspeed of the gap; with the
                    // default of 0.2 at 60 fps that is about 0.33% per frame.
                    boss.GetComponent<ShujingCaozuo>().target.position = new Vector3(Vector3.Lerp(boss.GetComponent<ShujingCaozuo>().target.position, gameObject.transform.position, Time.deltaTime * xishouspeed).x, boss.GetComponent<ShujingCaozuo>().target.position.y, Vector3.Lerp(boss.GetComponent<ShujingCaozuo>().target.position, gameObject.transform.position, Time.deltaTime * xishouspeed).z);


                }
            }

        }

    }
}
