using UnityEngine;

/// <summary>
/// Empty behaviour; it does nothing.
/// </summary>
public class chentuchufa : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
