using UnityEngine;

public class Hfxiapitishi: MonoBehaviour {

    public GameObject hf;
    private float y;
    // Use this for initialization
    private float timecc;
    void Start () {
        y = hf.transform.position.y+0.3f;
    }
	
	// Update is called once per frame
	void Update () {
        // Follows the target in x and z only; the height stays fixed at the value taken in Start,
        // 0.3 above the target's starting y, and the marker destroys itself after 2 seconds.
        this.gameObject.transform.position = new Vector3(hf.transform.position.x,y, hf.transform.position.z);
        timecc = timecc + Time.deltaTime;
        if (timecc > 2)
        {
            Destroy(this.gameObject);
        }
    }
}
