/*
 * Unity component whose Start and Update are both empty.
 */
using UnityEngine;

public class faxingjiance : MonoBehaviour
{
    void Start()
    {
        
    }

    void Update()
    {
        
    }
}
