/*
 * Each LateUpdate adds the three angles to the current local rotation; unless animation resets it,
 * the rotation accumulates frame by frame.
 */
using UnityEngine;

public class xiaotou_rotate_add : MonoBehaviour
{
    public float Rotatex;
    public float Rotatey;
    public float Rotatez;

    void LateUpdate()
    {
        gameObject.transform.localEulerAngles = gameObject.transform.localEulerAngles + new Vector3(Rotatex, Rotatey, Rotatez);
    }
}
