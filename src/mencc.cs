/*
 * Holds dizhuan, the plates whose cai flags caishiban1 and caiyuanzhu poll to open this door.
 */
using UnityEngine;

public class mencc : MonoBehaviour
{
    public GameObject[] dizhuan;
    void Start()
    {
       
    }

    
    void Update()
    {
        
    }
}
