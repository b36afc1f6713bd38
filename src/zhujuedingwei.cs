using UnityEngine;

public class zhujuedingwei : MonoBehaviour
{
    public GameObject ren;
    private GameObject fj_obj;
    private GameObject fl_obj;
    public GameObject wuqi;
    // Use this for initialization
    void Start()
    {
        // Puts ren on this spawn marker once, position and heading.
        ren.transform.position = this.gameObject.transform.position;
        ren.transform.eulerAngles = this.gameObject.transform.eulerAngles;
        if(wuqi!=null)
        {
            // The weapon is optional.
            wuqi.SetActive(true);
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
