using UnityEngine;

public class hitdingwei_zudang : MonoBehaviour {
    public bool rouhe;
    public GameObject hitbone;
    // Use this for initialization
    void Start () {
	}
	
	// Update is called once per frame
	void Update () {
        // Without rouhe the zone snaps to the bone each frame; with it, it closes about ten times
        // the gap per second for smoother motion.
        if (!rouhe)
        { gameObject.transform.position = hitbone.transform.position; }
        else { gameObject.transform.position = Vector3.Lerp(gameObject.transform.position, hitbone.transform.position, Time.deltaTime * 10); }
    }
}
