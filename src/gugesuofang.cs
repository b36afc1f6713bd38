/*
 * Sets local scale to Scalex, Scaley, Scalez every LateUpdate, so these values override any scale
 * animation applied earlier in the frame.
 */
using UnityEngine;

public partial class gugesuofang : MonoBehaviour
{
    public float Scalex = 1f;
    public float Scaley = 1f;
    public float Scalez = 1f;
    Vector3 old;

	// Use this for initialization
	void Start () {
        old = gameObject.transform.localScale;
	}

    void LateUpdate()
    {
        gameObject.transform.localScale = new Vector3(Scalex, Scaley, Scalez);
    }
}
