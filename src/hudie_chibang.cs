/*
 * Flaps chibang_left by swinging its local y angle back and forth between 8 and 45 degrees at
 * speed degrees per second.
 */
using UnityEngine;

public class hudie_chibang : MonoBehaviour
{
    public GameObject chibang_left;
    public GameObject chibang_right;
    int numpd;
    public float speed=(1f);
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // numpd holds the direction: 0 closes toward 8, 1 opens toward 45, and crossing either
        // bound flips it.
        if (chibang_left.transform.localEulerAngles.y > (8) && numpd == 0)
        {
            chibang_left.transform.localEulerAngles -= new Vector3(0, Time.deltaTime * speed, 0);
        }
        if ((chibang_left.transform.localEulerAngles.y < 8))
        {
            numpd = 1;
        }
        if (chibang_left.transform.localEulerAngles.y < 45 && numpd == 1)
        {
            chibang_left.transform.localEulerAngles += new Vector3(0, Time.deltaTime * speed, 0);
        }
        if (chibang_left.transform.localEulerAngles.y > 45)
        {
            numpd = 0;
        }
    }
}
