/*
 * Each LateUpdate sets local rotation to the fixed Euler angles, overriding animation.
 */
using UnityEngine;

public class xiaotou_rotate : MonoBehaviour
{
    public float Rotatex;
    public float Rotatey;
    public float Rotatez;

    void LateUpdate()
    {
        gameObject.transform.localEulerAngles = new Vector3(Rotatex, Rotatey, Rotatez);
    }
}
