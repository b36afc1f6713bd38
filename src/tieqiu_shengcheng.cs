/*
 * When the object named fj enters the trigger, spawns shengcheng at this position with this
 * rotation. It then destroys the parent object if there is one, otherwise this object.
 */
using UnityEngine;

public class tieqiu_shengcheng : MonoBehaviour
{

    public GameObject shengcheng;
    private Vector3 setpos = new Vector3(0, 0, 0);
    private Quaternion cc = new Quaternion();
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.name=="fj")
		{
			Vector3 eu=transform.rotation.eulerAngles;
			eu+=new Vector3(0,0,0);
			cc.eulerAngles=eu;
			
			Instantiate (shengcheng,gameObject.transform.position+setpos,cc);
			if(gameObject.transform.parent != null)
			{
				// Destroying the parent also removes this object, since it is a child.
				Destroy(gameObject.transform.parent.gameObject);
			}
			else
			{
				Destroy(gameObject);
			}
		}
	}
}
