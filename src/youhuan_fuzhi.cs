/*
 * Holds four GameObject arrays filled from outside; Start and Update do nothing.
 */
using UnityEngine;

public class youhuan_fuzhi : MonoBehaviour {

	//衣服
	public GameObject[] youhuan_fuzhuang;

	public GameObject[] youhuan_shoutao;
	public GameObject[] youhuan_xiezi;

	public GameObject[] youhuan_maozi;
	
	void Start () 
	{
	
	}
	

	void Update ()
	{
		
	}
}
