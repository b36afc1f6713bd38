using UnityEngine;

public class jiguanglook : MonoBehaviour {
    public GameObject target;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // Keeps the laser aimed at the target every frame.
        gameObject.transform.LookAt(target.transform);
	}
}
