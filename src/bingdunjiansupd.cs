using UnityEngine;

/// <summary>
/// Removes this object as soon as ren stops playing bingdunfangyu.
/// </summary>
public class bingdunjiansupd : MonoBehaviour {

    
    public GameObject ren;


    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {


        if (ren.GetComponent<Animation>().IsPlaying("bingdunfangyu") == false) Destroy(this.gameObject);
    }
}
