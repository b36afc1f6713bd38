using UnityEngine;

/// <summary>
/// Holds a scene reference in guai for other scripts; it has no behaviour of its own.
/// </summary>
public class HouziQuantou : MonoBehaviour
{
    public GameObject guai;

    // Use this for initialization
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
    
    }
}
