/*
 * Every LateUpdate forces local scale to Scalex, Scaley, Scalez, overriding animated scale.
 */
using UnityEngine;

public class xiaotou : MonoBehaviour
{
    public float Scalex = 1f;
    public float Scaley = 1f;
    public float Scalez = 1f;
    void LateUpdate()
    {
        gameObject.transform.localScale = new Vector3(Scalex, Scaley, Scalez);
    }
}
