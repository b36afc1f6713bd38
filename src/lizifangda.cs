using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds a speed value. Update does nothing with it.
/// </summary>
public class lizifangda :MonoBehaviour {
    public float speed=0;
   

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
      
	
	}



}
