using UnityEngine;
using System.Collections;

/// <summary>
/// Generic enemy entrance effect, spawned at the enemy by its Caozuo. The enemy's hidden body
/// (Orig, or the parts in Origcc) is shown once the effect has played, then the effect object
/// destroys itself. late makes the entrance wait longer.
/// </summary>
public class TongYong_Appear : MonoBehaviour
{
	public GameObject Orig;
	public GameObject[] Origcc;
	public bool late;
	public float appeartime = 1.2f;//出场时间
	public float latetime = 1.5f;//延迟出场多加的时间

	void Start()
	{
		StartCoroutine(AppearController());
	}

	IEnumerator AppearController()
	{
		yield return new WaitForSeconds(late ? appeartime + latetime : appeartime);
		if (Orig != null)
		{
			Orig.SetActive(true);
		}
		if (Origcc != null)
		{
			for (int i = 0; i < Origcc.Length; i++)
			{
				if (Origcc[i] != null)
				{
					Origcc[i].SetActive(true);
				}
			}
		}
		Destroy(gameObject);
	}
}
