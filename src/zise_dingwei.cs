using UnityEngine;

public class zise_dingwei : MonoBehaviour
{
    public GameObject ren;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Copies position only; rotation is left alone.
        gameObject.transform.position = ren.transform.position;

    }
}
