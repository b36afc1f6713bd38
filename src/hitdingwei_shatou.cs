using UnityEngine;

/// <summary>
/// Keeps this marker on hitbone while it faces the boss's current target.
/// </summary>
public class hitdingwei_shatou : MonoBehaviour
{

	public GameObject boss;
	public GameObject hitbone;
	// Use this for initialization
	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{
		// Facing is set before the move, so LookAt uses last frame's position. Each frame is off
		// by one frame of bone motion.
		gameObject.transform.LookAt(boss.GetComponent<Shaerdan_touAnimation>().target);
		gameObject.transform.position = hitbone.transform.position;
	}
}
