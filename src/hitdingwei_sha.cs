/*
 * Each frame, keeps this object one unit above hitbone, facing the boss's ShaerdanAnimation
 * target.
 */
using UnityEngine;

public class hitdingwei_sha : MonoBehaviour
{
	public GameObject boss;

	public GameObject hitbone;

	private void Start()
	{
	}

	private void Update()
	{
		base.gameObject.transform.LookAt(boss.GetComponent<ShaerdanAnimation>().target);
		base.gameObject.transform.position = hitbone.transform.position + new Vector3(0f, 1f, 0f);
	}
}
