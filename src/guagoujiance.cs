using UnityEngine;

public class guagoujiance : MonoBehaviour {

	public GameObject guagou;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Hides the hook for as long as an object named exactly "qy" stays in this trigger. Nothing in
	/// this component shows it again.
	/// </summary>
	void OnTriggerStay(Collider other)
	{
		
		
		if (other.gameObject.name=="qy")
		{
			
			guagou.SetActive(false);
		}
		
		
	}
}
