/*
 * Each LateUpdate pins local position to Posx, Posy, Posz, overriding animation.
 */
using UnityEngine;

public class xiaotou_transform : MonoBehaviour
{
    public float Posx;
    public float Posy;
    public float Posz;

    void LateUpdate()
    {
        gameObject.transform.localPosition = new Vector3(Posx, Posy, Posz);
    }
}
