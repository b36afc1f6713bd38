/*
 * Each frame, moves this object to the target's X and Z while keeping its own height, falling back
 * to the object named "target".
 */
using UnityEngine;
public class skygensui_new : MonoBehaviour
{
	public GameObject target;
	private void Start()
	{
		if (this.target == null)
		{
			this.target = GameObject.Find("target");
		}
	}
	private void Update()
	{
		base.gameObject.transform.position = new Vector3(this.target.transform.position.x, base.gameObject.transform.position.y, this.target.transform.position.z);
	}
}
