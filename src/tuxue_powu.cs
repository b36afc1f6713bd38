using UnityEngine;

/// <summary>
/// This class only holds a reference to dimiantexiao and has no behaviour of its own.
/// </summary>
public class tuxue_powu : MonoBehaviour
{
    public GameObject dimiantexiao;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
