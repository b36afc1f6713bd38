/*
 * Repeats a strike cycle: timestart grows at 1.2 times real time, and past shejiange the object
 * moves down its local y at 70 units per second while its AudioSource plays. Past shejiange + 0.5
 * it snaps back to its start position and the sound stops. With 1.5, that is a 1.25 s wait
 * followed by about 0.42 s of motion, roughly 29 units. A nonzero starting timestart shifts the
 * phase.
 */
using UnityEngine;

public class jianjiguan : MonoBehaviour
{
    float y;
    float x;
    float z;
    public float shejiange = 1.5f;
    public float timestart;
    void Start()
    {
        y = this.gameObject.transform.position.y;
        x= this.gameObject.transform.position.x;
        z= this.gameObject.transform.position.z;
    }

    
    void Update()
    {
        timestart += Time.deltaTime * 1.2f;
        if(timestart> shejiange)
        {
            this.gameObject.transform.Translate(new Vector3(0, -Time.deltaTime * 70, 0));
            if(this.gameObject.GetComponent<AudioSource>())
            {
                if(!this.gameObject.GetComponent<AudioSource>().isPlaying)
                {
                    this.gameObject.GetComponent<AudioSource>().Play();
                }
            }
        }
        if (timestart > shejiange + 0.5f)
        {
            timestart = 0;
            this.gameObject.transform.position=new Vector3(x,y,z);
            if (this.gameObject.GetComponent<AudioSource>())
            {
                if (this.gameObject.GetComponent<AudioSource>().isPlaying )
                {
                    this.gameObject.GetComponent<AudioSource>().Stop();
                }
            }
        }
    }
}
