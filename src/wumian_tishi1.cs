using UnityEngine;

public class wumian_tishi1 : MonoBehaviour {
	public GameObject juqing;
	public GameObject huifunuqi;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	private void OnTriggerEnter(Collider other)
		{
			// Matches only an object named exactly fj.
			if(other.gameObject.name=="fj"){
				// The hint is shown only while huifunuqi is inactive.
				if(!huifunuqi.activeSelf){
			juqing.SetActive(true);
				}
			}
		}
}
