using UnityEngine;

public class lizixiaoshi : MonoBehaviour 
{
	public float speed = 1;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Shrinks size by speed per second. shaotengman destroys its object once this falls below
		// 0.045.
		gameObject.GetComponent<ParticleSystem>().startSize -= Time.deltaTime*speed;

	}
}
