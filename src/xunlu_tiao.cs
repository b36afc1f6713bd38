/*
 * Jiggles this object around its starting height. timecc runs at four times real time, so the
 * object sits 0.001 above oldy for 0.25 s, then 0.001 below for 0.25 s, then resets. x and z are
 * re-read each frame, so other movers can still shift them.
 */
using UnityEngine;
using UnityEngine.UI;

public class xunlu_tiao : MonoBehaviour
{
    public GameObject luodi_target;
    float oldy;
    float timecc=0;
    void Start()
    {
        oldy= this.gameObject.transform.position.y;
    }

    
    void Update()
    {
        timecc += Time.deltaTime*4;
        if(timecc<1)
        {
            this.gameObject.transform.position = new Vector3(this.gameObject.transform.position.x, oldy + 0.001f, this.gameObject.transform.position.z);
        }
        else if(timecc>1&&timecc<2)
        {
            this.gameObject.transform.position = new Vector3(this.gameObject.transform.position.x, oldy - 0.001f, this.gameObject.transform.position.z);
        }
      else
        {
            timecc = 0;
        }
       
    }



}
