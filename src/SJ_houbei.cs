using UnityEngine;

/// <summary>
/// Rear zone that tracks whether the fighter named fj is inside it.
/// </summary>
public class SJ_houbei : MonoBehaviour {

    public bool jinrupd;

	// Use this for initialization
	void Start () {
		
	}

    /// <summary>
    /// Only fj is tracked; other colliders never change the flag.
    /// </summary>
    private void OnTriggerStay(Collider other)
    {
        if(other.gameObject.name=="fj")
        {
            jinrupd = true;
        }
    }

    /// <summary>
    /// Cleared on exit, so the flag follows fj's presence, unlike the static turn flags.
    /// </summary>
    private void OnTriggerExit(Collider other)
    {
        if (other.gameObject.name == "fj")
        {
            jinrupd = false;
        }
    }

    // Update is called once per frame
    void Update () {
		
	}
}
