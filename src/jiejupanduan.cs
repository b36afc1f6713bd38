using UnityEngine;

public class jiejupanduan : MonoBehaviour {

    public GameObject qte;
    public GameObject fengyin;
    public GameObject shasi;

	// Use this for initialization
	void Start () {
        // Picks the branch once at start; a later change to qteanjian is not seen.
        if (qte.GetComponent<aviprochufa>().qteanjian)
        {
            // Success on the quick-time event leads to fengyin, failure to shasi.
            gameObject.GetComponent<aviprochufa>().juqingshuajuqing = fengyin;
        }
        else
        {
            gameObject.GetComponent<aviprochufa>().juqingshuajuqing = shasi;
        }
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
