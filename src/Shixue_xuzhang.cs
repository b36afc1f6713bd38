/*
 * Once, in Start, finds fj by name if it is unassigned and sets xu on its PersonHit_nan1 to true.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using ralretix;

public class Shixue_xuzhang : MonoBehaviour
{
	public GameObject fj;

	private void Start()
	{
		if (fj == null)
		{
			fj = GameObject.Find("fj");
		}
		fj.GetComponent<PersonHit_nan1>().xu = true;
	}

	private void Update()
	{
	}
}
