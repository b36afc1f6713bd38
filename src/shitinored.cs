using UnityEngine;

/// <summary>
/// Holds the xuelizi and suishi object arrays for other scripts; no behaviour.
/// </summary>
public class shitinored : MonoBehaviour
{

    public GameObject[] xuelizi;
    public GameObject[] suishi;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
