using UnityEngine;

/// <summary>
/// Debris of a broken pillar: each child Rigidbody is pushed away from fuzi (the hero who broke
/// it) once, on the first physics step.
/// </summary>
public class BrokenForce : MonoBehaviour
{
	public GameObject fuzi;
	public float li = 6f;//力度
	bool done;

	void FixedUpdate()
	{
		if (done)
		{
			return;
		}
		done = true;
		Vector3 center = fuzi != null ? fuzi.transform.position : transform.position;
		foreach (Rigidbody r in GetComponentsInChildren<Rigidbody>())
		{
			Vector3 dir = r.transform.position - center;
			dir.y = Mathf.Abs(dir.y) + 0.5f;
			r.AddForce(dir.normalized * li, ForceMode.VelocityChange);
		}
	}
}
