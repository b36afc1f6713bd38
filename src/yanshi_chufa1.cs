/*
 * A one-shot delayed switch: on the first frame past yanshi it activates each assigned shengcheng
 * entry, destroys each assigned destroyobj entry and disables itself.
 */
using UnityEngine;

public class yanshi_chufa1 : MonoBehaviour
{
    public GameObject[] shengcheng;
    public GameObject[] destroyobj;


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
            // Null or destroyed entries are skipped in both arrays, so gaps in the inspector lists
            // are allowed.
            for (int i = 0; i < shengcheng.Length; i++)
            {
                if (shengcheng[i])
                {
                    shengcheng[i].SetActive(true);
                }
            }


            if (destroyobj!=null)
            {
                for (int i = 0; i < destroyobj.Length; i++)
                {
                    if (destroyobj[i])
                    {
                        Destroy(destroyobj[i]);
                    }

                }
            }

            this.enabled = false;

        }

    }

}
