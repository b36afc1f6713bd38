/*
 * Once a second, compares the squared distance to target with juli and spawns one chentu when
 * target is close. It is ready to spawn again only after target moves beyond juli+3: with juli 5
 * it spawns under 5 and rearms past 8.
 */
using UnityEngine;

public class chentupd : MonoBehaviour {

	public GameObject chentu;

	public GameObject target;
	public float juli;
	private int pd;

	private float timepd;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		timepd +=Time.deltaTime;
		if(timepd > 1)
		{
			timepd = 0;
			float the_juli = Vector3.SqrMagnitude(gameObject.transform.position - target.transform.position);
			if(the_juli < juli*juli && pd ==0)
			{
				pd = 1;
				Instantiate(chentu,gameObject.transform.position,gameObject.transform.rotation);
			}
			
			if(the_juli > (juli+3)*(juli+3))
			{
				pd = 0;
			}
		}
	}
}
