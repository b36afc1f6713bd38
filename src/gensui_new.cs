/*
 * Each frame, sets this object to ren's position plus pos, and to ren's yaw plus rot; either flag
 * disables its part.
 */
using UnityEngine;

public partial class gensui_new : MonoBehaviour
{
    public GameObject ren;
    public bool posgensui_pd = true;
    public bool rotgensui_pd = true;
    public Vector3 rot, pos;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (posgensui_pd == true)
        {
            transform.position = ren.transform.position + pos;
        }
        if (rotgensui_pd == true)
        {
            // Only ren's y angle is copied, so its pitch and roll are ignored.
            transform.eulerAngles = new Vector3(0, ren.transform.eulerAngles.y, 0) + rot;
        }
    }
}
