/*
 * Checks every frame whether any xiaoguai entry still exists. When none remain, it activates
 * jingying, zeroes the life on yaolu's YaoluHit, sets MouseLookcc.lookcc to 1, turns targetxj
 * toward looktarget and disables itself.
 */
using UnityEngine;

public class yaolu_shuadamoyao : MonoBehaviour
{
    public GameObject jingying;
    public GameObject yaolu;
    public GameObject[] xiaoguai;

    public GameObject targetxj;

    public GameObject looktarget;

    bool pd;

    // Start is called before the first frame update
    void Start()
    {
        if (targetxj == null)
        {
            targetxj = GameObject.Find("target");

        }
    }

    // Update is called once per frame
    void Update()
    {
        pd = false;
        // Destroyed entries test false, so pd stays false once all are gone; an empty array fires
        // on the first frame.
        for (int i=0;i<xiaoguai.Length;i++)
        {
            if (xiaoguai[i])
            {
                pd = true;
            }
        }

        if (!pd)
        {

            jingying.SetActive(true);

            if (yaolu)
            {
                yaolu.GetComponent<YaoluHit>().life = 0f;
            }
            MouseLookcc.lookcc = 1;

            targetxj.transform.LookAt(looktarget.transform);

            this.enabled = false;


        }


    }
}
