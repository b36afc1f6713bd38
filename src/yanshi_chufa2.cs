/*
 * Activates each assigned shengcheng entry once yanshi seconds have passed, then disables itself;
 * dmy acts as a hold on that delay.
 */
using UnityEngine;

public class yanshi_chufa2 : MonoBehaviour
{
    public GameObject[] shengcheng;

    public GameObject dmy;
    float timecc;

    public float yanshi = 1f;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        timecc += Time.deltaTime;
        if (timecc > yanshi)
        {
            for (int i = 0; i < shengcheng.Length; i++)
            {
                if (shengcheng[i])
                {
                    shengcheng[i].SetActive(true);
                }
            }
            this.enabled = false;
        }      
        // If dmy is unassigned or destroyed, the entries activate at once without waiting, for
        // example on the very first Update when dmy was never set.
        if (dmy)
        {
        }
        else
        {

            for (int i = 0; i < shengcheng.Length; i++)
            {
                if (shengcheng[i])
                {
                    shengcheng[i].SetActive(true);
                }
            }
            this.enabled = false;


        }
  
    }
}
