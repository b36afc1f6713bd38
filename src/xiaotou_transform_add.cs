/*
 * Each LateUpdate offsets local position by Posx, Posy, Posz; unless animation resets it, the
 * offset accumulates.
 */
using UnityEngine;

public class xiaotou_transform_add : MonoBehaviour
{
    public float Posx;
    public float Posy;
    public float Posz;

    void LateUpdate()
    {
        gameObject.transform.localPosition = gameObject.transform.localPosition + new Vector3(Posx, Posy, Posz);
    }
}
