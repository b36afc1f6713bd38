/*
 * Moves the object around a loop of waypoints, easing toward pos[num]. When it is within 10 units
 * (squared distance below 100), it moves on to the next waypoint, and after the last one it wraps
 * back to index 0. pos needs at least one element. Lerp with deltaTime × speed covers a fraction
 * of the remaining gap each frame, so the object slows as it gets close. The 10-unit radius is
 * what makes it advance. If y_nomove is set, the height is pinned to the height the object had in
 * Start.
 */
using UnityEngine;

public class fushimove : MonoBehaviour
{
	private void Start()
	{
		this.y = base.gameObject.transform.position.y;
	}

	private void Update()
	{
		if (Vector3.SqrMagnitude(base.gameObject.transform.position - this.pos[this.num].transform.position) < 100f)
		{
			if (this.num < this.pos.Length - 1)
			{
				this.num++;
			}
			else
			{
				this.num = 0;
			}
		}
		else
		{
			base.gameObject.transform.position = Vector3.Lerp(base.gameObject.transform.position, this.pos[this.num].transform.position, Time.deltaTime * this.speed);
			if (this.y_nomove)
			{
				base.gameObject.transform.position = new Vector3(base.gameObject.transform.position.x, this.y, base.gameObject.transform.position.z);
			}
		}
	}

	public bool y_nomove;

	private float y;

	public float speed = 1f;

	public GameObject[] pos;

	private int num;
}
