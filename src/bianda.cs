/*
 * Grows the object's local scale evenly on all three axes by speed per second.
 */
using UnityEngine;

public class bianda : MonoBehaviour
{
	public float speed = 1f;

	private void Start()
	{
	}

	private void Update()
	{
		base.gameObject.transform.localScale += new Vector3(speed * Time.deltaTime, speed * Time.deltaTime, speed * Time.deltaTime);
	}
}
