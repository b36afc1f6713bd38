/*
 * Adds up time while the object named fj stays in this trigger. Once the total passes yanshi, it
 * activates shengcheng if set and destroys this object.
 */
using UnityEngine;

public class yanshi_chufa : MonoBehaviour
{
    public GameObject shengcheng;
    float timecc;

    public float yanshi = 1f;

    public GameObject muisc;
    public GameObject beijing1;
    // Start is called before the first frame update
    void Start()
    {
     
    }

    // Update is called once per frame
    void Update()
    {
        // While muisc is set, its yinyueqiehuan is disabled every frame and beijing1 fades by 0.35
        // per second, about 2.9 s from full volume; beijing1 must be set too.
        if (muisc)
        {
            muisc.GetComponent<yinyueqiehuan>().enabled = false;
            beijing1.GetComponent<AudioSource>().volume -= Time.deltaTime * 0.35f;
        }
    }


   private void OnTriggerStay(Collider other)
    {
        if (other.gameObject.name == "fj")
        {

            timecc += Time.deltaTime;
            if(timecc > yanshi)
            {
                if (shengcheng)
                {
                    shengcheng.SetActive(true);
                }
                this.enabled = false;
                Destroy(gameObject);
            }
        }

    }
}
