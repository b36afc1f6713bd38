/*
 * While kaishi is set, raises this object along its local Y at speed units per second, scaled by
 * zhuangtai.shijianzanting. It stops for good once it is within 2.5 units of diantitingpos.
 */
using UnityEngine;

public class jiguan_dianti : MonoBehaviour {
	public bool kaishi;
	public GameObject pengzhuang;
	public GameObject diantitingpos;
	public float speed=1f;

	void Start () {
	
	}
	
	void Update () {
		if (kaishi) {
			gameObject.transform.Translate (new Vector3 (0f, Time.deltaTime * speed * zhuangtai.shijianzanting, 0f));

			if(pengzhuang){
				if(pengzhuang.activeSelf==false){
					pengzhuang.SetActive(true);
				}
			}

			if (Vector3.SqrMagnitude (gameObject.transform.position - diantitingpos.transform.position) < 6.25f) {
				kaishi = false;
				this.enabled = false;
			}
		}
	}
}
