using UnityEngine;

public class hitdingwei_shapa : MonoBehaviour
{
    public GameObject boss;
    public GameObject hitbone;
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        gameObject.transform.LookAt(boss.GetComponent<Shaerdan_banAnimation>().target);
        // Sits the hit zone 0.6 units below the bone and keeps it turned toward the boss's target.
        gameObject.transform.position = hitbone.transform.position - new Vector3(0, 0.6f, 0);
    }
}
