/*
 * Sets up HfCaozuo and HfHit on the same object at start with 5000 life and both qiehuan flags on,
 * and the P key drops that life to 5.
 */
using UnityEngine;

public class Hf_huanjing : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        gameObject.GetComponent<HfCaozuo>().zhonglei = 1;
        gameObject.GetComponent<HfHit>().qiehuan1pd = true;
        gameObject.GetComponent<HfHit>().qiehuan2pd = true;
        gameObject.GetComponent<HfHit>().life = 5000;
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.P))
        {
              gameObject.GetComponent<HfHit>().life = 5; 
        }
        
    }
}
