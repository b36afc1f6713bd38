using UnityEngine;
/// <summary>
/// Breakable wall: swaps itself for the prepared broken copy when the hero or the player clone
/// touches it.
/// </summary>
public class xiahua_jiguan : MonoBehaviour {
	
	//拌好的就放在旁边，将原来的沙画，拌好的直接放过去就好
	public GameObject broke;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider other)
	{
	    if(other.gameObject.name=="fj"|| other.gameObject.name == "fj_wanjia(Clone)")
		{
			broke.SetActive(true);
            // The collider and script are also switched off, so no second trigger fires when the
            // object is reactivated.
            gameObject.SetActive(false);
            gameObject.GetComponent<BoxCollider>().enabled =false;
            enabled = false;
			
		}
	}
}
