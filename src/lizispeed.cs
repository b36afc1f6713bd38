using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Sets the particle playback speed once at start. The default of 0 freezes it.
/// </summary>
public class lizispeed :MonoBehaviour {
    public float speed=0;
   

	// Use this for initialization
	void Start () {
        gameObject.GetComponent<ParticleSystem>().playbackSpeed = speed;
    }
	
	// Update is called once per frame
	void Update () {
      
	
	}



}
