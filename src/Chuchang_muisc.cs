using UnityEngine;

public class Chuchang_muisc:MonoBehaviour
{
    public float starttime;
    float timepd;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	    // Plays this object's sound once during the one second after starttime; outside that
	    // window nothing starts it.
	    timepd+=Time.deltaTime;
        if(timepd>starttime&&timepd<starttime+1f&&!gameObject.GetComponent<AudioSource>().isPlaying)
        {
            gameObject.GetComponent<AudioSource>().Play();
        }
	}
}
