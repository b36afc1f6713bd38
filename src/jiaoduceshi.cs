/*
 * Logs the angle in degrees between this object's forward direction and the target's forward
 * direction every frame.
 */
using UnityEngine;
public class jiaoduceshi : MonoBehaviour
{
	public Transform target;
	private void Update()
	{
		float angle = Vector3.Angle(base.transform.forward, this.target.transform.forward);
		Debug.Log(angle);
	}
}
