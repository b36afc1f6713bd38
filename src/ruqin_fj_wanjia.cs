/*
 * Once Network_ruqin.ruqinpd turns true, hands this object over: it moves under guai_xuegong_1,
 * stops Person_fuhuo, joins zhuangtai.houzi_all and starts Person_lianwang_duishou.
 */
using UnityEngine;

public class ruqin_fj_wanjia : MonoBehaviour
{
    /// <summary>
    /// Latches so the hand-over and the list add happen only once.
    /// </summary>
    private bool pdcc;
    public GameObject guai_xuegong_1;

    private void Start()
    {
    }

    private void Update()
    {
        if (Network_ruqin.ruqinpd && !this.pdcc)
        {
            this.pdcc = true;
            this.gameObject.transform.parent = this.guai_xuegong_1.transform;
            this.gameObject.GetComponent<Person_fuhuo>().enabled = false;
            zhuangtai.houzi_all.Add(this.gameObject);
            this.gameObject.GetComponent<Person_lianwang_duishou>().enabled = true;
        }
    }
}
