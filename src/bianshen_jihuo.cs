/*
 * Waits for the object named "fj" to enter this trigger. After starttime seconds it sets pdcc on
 * the npc_bianshen of all five NPCs and deactivates itself. Meanwhile targetxj is turned toward
 * npc1 every frame.
 */
using UnityEngine;

public class bianshen_jihuo : MonoBehaviour {
    public GameObject npc1;
    public GameObject npc2;
    public GameObject npc3;
    public GameObject npc4;
    public GameObject npc5;
    public GameObject targetxj;

    private bool pdcc;
    public float starttime = 5;
    private float timecc;


    // Use this for initialization
    void Start () {
        // Left unassigned in the inspector, targetxj falls back to the scene object named
        // "target".
        if (targetxj == null) {
            targetxj = GameObject.Find("target");
        }

    }
	
	// Update is called once per frame
	void Update () {
        targetxj.transform.LookAt(npc1.transform.position);
        if (pdcc)
        {
            timecc += Time.deltaTime;
            // With the default of 5, the flags are set on the first frame where the accumulated
            // time exceeds 5 s. Deactivating then stops Update, so this happens once.
            if (timecc > starttime)
            {
                npc1.GetComponent<npc_bianshen>().pdcc = true;
                npc2.GetComponent<npc_bianshen>().pdcc = true;
                npc3.GetComponent<npc_bianshen>().pdcc = true;
                npc4.GetComponent<npc_bianshen>().pdcc = true;
                npc5.GetComponent<npc_bianshen>().pdcc = true;
                gameObject.SetActive(false);
            }
        }
	}

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "fj")
        {
            pdcc = true;
        }
    }
}
