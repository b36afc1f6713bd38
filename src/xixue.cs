/*
 * After xixuetime passes 0.6 s, spawns a jingyuan copy at this object every 0.15 s, aimed at boss
 * through jinghua_move.
 */
using System;
using UnityEngine;

public class xixue : MonoBehaviour
{
    private void Start()
	{
	}

	private void Update()
	{
		this.xixuetime += Time.deltaTime;
		if (this.xixuetime > 0.6f)
		{
			this.timecc += Time.deltaTime;
			if (this.timecc > 0.15f)
			{
				GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(this.jingyuan, base.gameObject.transform.position, base.gameObject.transform.rotation);
				gameObject.GetComponent<jinghua_move>().target = this.boss.transform;
                this.timecc = 0f;
			}
		}
	}

	/// <summary>
	/// Starts at zero unless set elsewhere.
	/// </summary>
	public float xixuetime;

	public GameObject boss;

	public GameObject jingyuan;

	private float timecc;
}
