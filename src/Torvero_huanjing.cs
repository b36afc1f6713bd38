/*
 * On start, sets the TorveroCaozuo flag and sets TorveroHit life to 1600; pressing P drops that
 * life to 5.
 */
using UnityEngine;
using UnityEngine.UI;


public class Torvero_huanjing: MonoBehaviour {
    
    void Start()
    {
        gameObject.GetComponent<TorveroCaozuo>().huixuepd = true;
        gameObject.GetComponent<TorveroHit>().life = 1600;
    }
    void Update()
    {





        if (Input.GetKeyDown(KeyCode.P))
        {
            gameObject.GetComponent<TorveroHit>().life = 5;
        }
    }
}
