using UnityEngine;

/// <summary>
/// Holds the nv2laguai transform reference for other scripts; no behaviour.
/// </summary>
public class target_nv2 : MonoBehaviour
{
    public Transform nv2laguai;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
