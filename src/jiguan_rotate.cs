/*
 * Spins this object around each enabled local axis at speed degrees per second.
 */
using UnityEngine;

public class jiguan_rotate : MonoBehaviour
{
    public bool X;
    public bool Y;
    public bool Z;

    public float speed = 1;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (X)
        {
            // Each flagged axis adds its own step, so enabling several combines the rotations on
            // the same frame.
            this.gameObject.transform.localEulerAngles += new Vector3(speed * Time.deltaTime, 0, 0);
        }
        if (Y)
        {
            this.gameObject.transform.localEulerAngles += new Vector3(0, speed * Time.deltaTime, 0);
        }
        if (Z)
        {
            this.gameObject.transform.localEulerAngles += new Vector3(0, 0, speed * Time.deltaTime);
        }
    }
}
