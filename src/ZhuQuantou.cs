/*
 * Holds a scene object in guai; Start and Update do nothing.
 */
using UnityEngine;

public class ZhuQuantou : MonoBehaviour {
	public GameObject guai;
	void Start () {
	
	}
	void Update () {
	
	}
}
