/*
 * While maincc.gamenum is 3, spawns a copy of ogject at this transform every 14 seconds. timecc
 * starts at 10, so the first copy appears after about 4 seconds.
 */
using UnityEngine;

public class chusheng : MonoBehaviour
{
    public GameObject ogject;
    float timecc = 10;
    void Start()
    {
       
    }

    
    void Update()
    {
        if (maincc.gamenum == 3)
        {
            timecc += Time.deltaTime;
            if (timecc > 14)
            {
                timecc = 0;
                GameObject _tieqiu = Instantiate(ogject, this.gameObject.transform.position, this.gameObject.transform.rotation);
            }
        }
    }
}
