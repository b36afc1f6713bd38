using UnityEngine;

public class BossQuantou:MonoBehaviour {
	public GameObject guai;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
