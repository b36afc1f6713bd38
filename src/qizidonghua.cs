using UnityEngine;

public class qizidonghua : MonoBehaviour {
	public string dhname=string.Empty;
	// Use this for initialization
	void Start () {
		// Each flag plays its clip at a random 0.60 to 0.79 of normal speed. The integer
		// Random.Range excludes 80. dhname must name a clip on this object's Animation.
		gameObject.GetComponent<Animation> () [dhname].speed=Random.Range(60,80)*0.01f;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
