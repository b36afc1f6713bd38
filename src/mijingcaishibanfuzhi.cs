/*
 * For the first 8 seconds that recognized characters spend in this trigger, each physics step
 * copies the world y of the linked caishiban's dizhuan into that caishiban's y. timecc sums time
 * over all stays and is never reset.
 */
using UnityEngine;

public class mijingcaishibanfuzhi : MonoBehaviour
{
    public GameObject caishiban;

    float timecc = 0;
    void Start()
    {
        
    }

    
    void Update()
    {
        
    }

    private void OnTriggerStay(Collider other)
    {
        if (other.gameObject.name == "fj" || other.gameObject.name == "lh" || other.gameObject.name == "welnetro" || other.gameObject.name == "qy")
        {
            timecc += Time.deltaTime;
            if(timecc<8)
            {
                this.caishiban.GetComponent<caishiban>().y = this.caishiban.GetComponent<caishiban>().dizhuan.transform.position.y;
            }

        }

    }
}
