/*
 * Forces this object's local scale to the three inspector values in LateUpdate, after animation
 * has run, so animated scale is overridden each frame.
 */
using UnityEngine;

public partial class datou : MonoBehaviour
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
        // Head and both forearms keep their animated scale while their zhuangtai flag is 0.
        if (gameObject.name == "Bip01 Head" && zhuangtai.shipin7 == 0)
        {
            return;
        }
        if (gameObject.name == "Bip01 L Forearm" && zhuangtai.shipin8 == 0)
        {
            return;
        }
        if (gameObject.name == "Bip01 R Forearm" && zhuangtai.shipin8 == 0)
        {
            return;
        }
        gameObject.transform.localScale = new Vector3(Scalex, Scaley, Scalez);
    }
}
