using UnityEngine;

/// <summary>
/// Holds three shout clips for other scripts to read; it has no behaviour of its own.
/// </summary>
public class faxian_hansheng : MonoBehaviour {
    public AudioClip hansheng1;
    public AudioClip hansheng2;
    public AudioClip hansheng3;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
