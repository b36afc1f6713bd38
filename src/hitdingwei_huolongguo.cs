using UnityEngine;

public class hitdingwei_huolongguo : MonoBehaviour
{
    public GameObject boss;
    public GameObject hitbone;

    // Use this for initialization
    private void Start()
    {
    }

    // Update is called once per frame
    private void Update()
    {
        // Faces the hit zone toward the boss's target before snapping it onto the bone.
        gameObject.transform.LookAt(boss.GetComponent<SJAnimation>().target);
        gameObject.transform.position = hitbone.transform.position;
    }
}
