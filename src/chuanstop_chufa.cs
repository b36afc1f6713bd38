using UnityEngine;

public class chuanstop_chufa : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    /// <summary>
    /// Stops the boat the first time it stays in this trigger, then disables this script.
    /// </summary>
    void OnTriggerStay (Collider other) 
    {
        if (other.gameObject.name == "chuan")
        {
            // Needs the boat object named "chuan" to carry a chuan_move component.
            other.gameObject.GetComponent<chuan_move>().enabled = false;
            enabled = false;
        }
    }
}
