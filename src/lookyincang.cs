/*
 * Hides a character's listed body parts while this object is within one unit of the main camera,
 * and shows them again once it moves away, for the four character names it knows. Start takes the
 * part list from the welnetro character's attack script when needed, switches on the first part's
 * skinned renderer, then deactivates this object. Unity only updates active objects, so the checks
 * in Update run only after something reactivates it. Update does nothing while zhuangtai.shezhi is
 * 0.
 */
using UnityEngine;

public class lookyincang : MonoBehaviour
{
    public GameObject[] body;                    //要检测的显示隐藏的地方
    public GameObject ren;
    // Use this for initialization
    void Start()
    {
        // For welnetro, the parts list comes from PersonAttack_nv1 and replaces the one set in the
        // Inspector.
        if (ren.name == "welnetro")
            body = ren.GetComponent<PersonAttack_nv1>().body;
        // Each check guards one step: an empty or null list, a destroyed first entry, or a first
        // part without a SkinnedMeshRenderer just skips the enabling.
        if (body != null && body.Length > 0 && body[0] && body[0].GetComponent<SkinnedMeshRenderer>())
            body[0].GetComponent<SkinnedMeshRenderer>().enabled = true;
        gameObject.SetActive(false);
    
    }

    // Update is called once per frame
    void Update()
    {
        if (zhuangtai.shezhi == 0)
            return;

        // Names other than lh, fj, qy and welnetro match no branch, so their parts are left as
        // they are.
        if (ren.name == "lh")//如果是self
        {
            // Squared distance against 1 matches a distance under 1 unit. For example, 0.8 away
            // gives 0.64 and hides the parts, while 1.2 away gives 1.44 and shows them.
            if (Vector3.SqrMagnitude(gameObject.transform.position - Camera.main.transform.position) < 1f)//这主角位置和摄像机位置< 1的话就是隐藏
            {
                for (int i = 0; i < body.Length; i++)
                {
                    // Null or destroyed entries are skipped instead of stopping the loop.
                    if (body[i])
                        body[i].SetActive(false);
                }
            }
            else
            {
                for (int i = 0; i < body.Length; i++)
                {
                    if (body[i])
                        body[i].SetActive(true);
                }
            }
        }
        else
        if (ren.name == "fj")//如果是self
        {
            // fj and qy use the same threshold and hide and show the same way as lh.
            if (Vector3.SqrMagnitude(gameObject.transform.position - Camera.main.transform.position) < 1f)//这主角位置和摄像机位置< 1的话就是隐藏
            {
                for (int i = 0; i < body.Length; i++)
                {
                    if (body[i])
                        body[i].SetActive(false);
                }
            }
            else
            {
                for (int i = 0; i < body.Length; i++)
                {
                    if (body[i])
                        body[i].SetActive(true);
                }
            }
        }
        else
        if (ren.name == "qy")//如果是self
        {
            if (Vector3.SqrMagnitude(gameObject.transform.position - Camera.main.transform.position) < 1f)//这主角位置和摄像机位置< 1的话就是隐藏
            {
                for (int i = 0; i < body.Length; i++)
                {
                    if (body[i])
                        body[i].SetActive(false);
                }
            }
            else
            {
                for (int i = 0; i < body.Length; i++)
                {
                    if (body[i])
                        body[i].SetActive(true);
                }
            }
        }
        else
        if (ren.name == "welnetro")//如果是self
        {
            // For welnetro, hiding does not depend on its state; only the showing below does.
            if (Vector3.SqrMagnitude(gameObject.transform.position - Camera.main.transform.position) < 1f)//这主角位置和摄像机位置< 1的话就是隐藏
            {
                for (int i = 0; i < body.Length; i++)
                {
                    if (body[i])
                        body[i].SetActive(false);
                }
            }
            else
            {
                // For welnetro the parts come back only outside miss and the three fangyu states.
                // During those states, parts that were hidden stay hidden.
                if (ren.GetComponent<PersonAttack_nv1>().state != PersonAttack_nv1.Hero_Attack.miss && ren.GetComponent<PersonAttack_nv1>().state != PersonAttack_nv1.Hero_Attack.fangyu1 && ren.GetComponent<PersonAttack_nv1>().state != PersonAttack_nv1.Hero_Attack.fangyu2 && ren.GetComponent<PersonAttack_nv1>().state != PersonAttack_nv1.Hero_Attack.fangyu3)
                {
                   
                    for (int i = 0; i < body.Length; i++)
                    {
                        if (body[i])
                            body[i].SetActive(true);
                    }
                }
            }
        }
    }
}
