using UnityEngine;

public class Bosschentu: MonoBehaviour {

	public GameObject juqing;
	public int num;
	public GameObject lizi;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if (juqing != null) {
		}
	}
}
