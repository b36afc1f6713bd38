/*
 * Sends a zhusun object back and forth: within 1 unit of one endpoint, it retargets zhusun at the
 * other endpoint.
 */
using UnityEngine;

public class dici_heng : MonoBehaviour
{
    private void Start()
	{
	}

	private void Update()
	{
		if (Vector3.SqrMagnitude(base.gameObject.transform.position - this.target1.transform.position) < 1f && this.num == 1)
		{
			this.num = 2;
			base.gameObject.GetComponent<zhusun>().target = this.target2.transform;
		}
		if (Vector3.SqrMagnitude(base.gameObject.transform.position - this.target2.transform.position) < 1f && this.num == 2)
		{
			this.num = 1;
			base.gameObject.GetComponent<zhusun>().target = this.target1.transform;
		}
	}

	public GameObject target1;

	public GameObject target2;

	/// <summary>
	/// Tracks the current leg, so each arrival switches the target only once.
	/// </summary>
	private int num = 1;
}
