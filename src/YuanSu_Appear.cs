using UnityEngine;
using System.Collections;

/// <summary>
/// Entrance effect of the element enemy (Ys): shows the hidden body Orig once the effect has
/// played, then destroys itself.
/// </summary>
public class YuanSu_Appear : MonoBehaviour
{
	public GameObject Orig;
	public float appeartime = 1.2f;//出场时间

	void Start()
	{
		StartCoroutine(AppearController());
	}

	IEnumerator AppearController()
	{
		yield return new WaitForSeconds(appeartime);
		if (Orig != null)
		{
			Orig.SetActive(true);
		}
		Destroy(gameObject);
	}
}
