using UnityEngine;

public class SimpleRotate_cc : MonoBehaviour
{
    /// <summary>
    /// Public so Unity serializes it; an Inspector value overrides 20.
    /// </summary>
    public float RotateSpeed = 20f;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }
}
