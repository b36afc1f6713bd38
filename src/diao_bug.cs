using UnityEngine;

public class diao_bug : MonoBehaviour {
	public float y=20;

	void Start () {
	}
	
	void Update () {
	}

	/// <summary>
	/// Only objects named fj, lh, qy or welnetro are lifted. x and z stay the same and the local height
	/// is set to y.
	/// </summary>
	void OnTriggerEnter(Collider other){
		if (other.gameObject.name == "fj" || other.gameObject.name == "lh" || other.gameObject.name == "qy" || other.gameObject.name == "welnetro") {
			other.gameObject.transform.localPosition=new Vector3(other.gameObject.transform.localPosition.x,y,other.gameObject.transform.localPosition.z);
		}
	}
}
