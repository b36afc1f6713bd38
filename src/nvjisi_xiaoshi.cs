/*
 * Destroys this object once the currently used one of a pair of models comes within zuiyuan units.
 * Start derives the pair from fj's PersonAttack_nan1; Update points fj at fl_obj while
 * zhuangtai.fjwuqi is 4 and at fj_obj otherwise, then compares the distance.
 */
using System;
using UnityEngine;

[Serializable]
public class nvjisi_xiaoshi : MonoBehaviour
{
    public GameObject fj;

    private GameObject fj_obj;

    private GameObject fl_obj;

    public float zuiyuan = 25f;

    private void Start()
    {
        // If fj has a fangli_model, fj is the fj_obj side; if it instead has a fangjin_model, fj
        // is the fl_obj side.
        if ((bool)fj.GetComponent<PersonAttack_nan1>().fangli_model)
        {
            fj_obj = fj;
            fl_obj = fj.GetComponent<PersonAttack_nan1>().fangli_model;
        }
        else if ((bool)fj.GetComponent<PersonAttack_nan1>().fangjin_model)
        {
            fl_obj = fj;
            fj_obj = fj.GetComponent<PersonAttack_nan1>().fangjin_model;
        }
    }

    private void Update()
    {
        if (zhuangtai.fjwuqi == 4)
        {
            if (fj != fl_obj)
            {
                fj = fl_obj;
            }
        }
        else if (fj != fj_obj)
        {
            fj = fj_obj;
        }
        // Squared distances avoid a square root; the default of 25 compares against 625.
        if (Vector3.SqrMagnitude(fj.transform.position - base.gameObject.transform.position) < zuiyuan * zuiyuan)
        {
            UnityEngine.Object.Destroy(base.gameObject);
        }
    }
}
