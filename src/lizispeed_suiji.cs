using UnityEngine;
using UnityEngine.UI;

public class lizispeed_suiji :MonoBehaviour {
    public float speed_min = 0;
    public float speed_max = 0;


    // Use this for initialization
    void Start () {
        // Scaling by 100 makes the float Range pick a value between min and max. Equal bounds give
        // that value.
        gameObject.GetComponent<ParticleSystem>().playbackSpeed = Random.Range(speed_min*100, speed_max*100)* 0.01f;
    }
	
	// Update is called once per frame
	void Update () {
      
	
	}



}
