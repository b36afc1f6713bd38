using UnityEngine;

public class AI_tiao : MonoBehaviour
{
    public GameObject targetxj;
    public GameObject nv2, nan1, nan2, zuihouyige;
    // Use this for initialization
    void Start()
    {
        // Both camera scripts follow nv2, and the other characters are hidden.
        targetxj.GetComponent<MouseLookcc>().person = nv2;
        targetxj.GetComponent<MouseLookcc1>().person = nv2;
        nan1.SetActive(false);
        nan2.SetActive(false);
        // The last object is optional.
        if (zuihouyige)
            zuihouyige.SetActive(false);

    }

    // Update is called once per frame
    void Update()
    {
    }
}
