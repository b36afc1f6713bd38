/*
 * Every frame, steers this object's NavMeshAgent toward target's current position, and destroys
 * the object when it enters a trigger named tieqiushifang.
 */
using UnityEngine;

public class tieqiu_xunlu : MonoBehaviour
{
    public GameObject target;
    void Start()
    {
         
    }

    
    void Update()
    {
        this.GetComponent<UnityEngine.AI.NavMeshAgent>().SetDestination( target.transform.position);
    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "tieqiushifang")
        {
            Destroy(this.gameObject);
        }

    }
}
