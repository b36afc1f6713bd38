/*
 * When an object with one of the four listed names enters the trigger, turns on the Timed
 * component of each tengman object and activates each fire object, once only, through the pd flag.
 * The object destroys itself once the particle start size of fire[0] falls below 0.045.
 */
using UnityEngine;

public class shaotengman : MonoBehaviour 
{
	public GameObject[] tengman;
	public GameObject[] fire;
	private int pd;
	// Use this for initialization
	void Start () 
	{

	}
	
	void Update () 
	{
		if(fire[0].GetComponent<ParticleSystem>().startSize < 0.045f)
		{
			Destroy (gameObject);
		}
	}
	
	void OnTriggerEnter(Collider other)
	{

		if(other.gameObject.name == "qishou1(Clone)" || other.gameObject.name == "huo1(Clone)" || other.gameObject.name == "huo2(Clone)" || other.gameObject.name == "huo3")
		{
			if(pd == 0)
			{
				pd = 1;
			for(int i = 0;i < tengman.Length;i++)
			{
				tengman[i].GetComponent<Timed>().enabled = true;
				
			}
			for(int i = 0;i <fire.Length;i++)
			{
				fire[i].SetActive(true);
				}
			}
		}

	}
}
