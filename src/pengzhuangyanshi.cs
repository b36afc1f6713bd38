using UnityEngine;

/// <summary>
/// Turns the hit box on after yanshitime seconds and off for good after overtime seconds. overtime
/// must be larger than yanshitime or the box never turns on.
/// </summary>
public class pengzhuangyanshi : MonoBehaviour {

    public float yanshitime;
    public float overtime;
    private float timecc;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
        timecc += Time.deltaTime;
        if (timecc> overtime)
        {
            gameObject.GetComponent<BoxCollider>().enabled = false;
        }
       else if (timecc > yanshitime)
        {
            gameObject.GetComponent<BoxCollider>().enabled = true;
        }
     }
}
