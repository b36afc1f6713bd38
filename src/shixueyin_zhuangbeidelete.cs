/*
 * Destroys this object at start when the saved "dadaoge" preference equals 1.
 */
using System;
using UnityEngine;
public class shixueyin_zhuangbeidelete : MonoBehaviour
{
	private void Start()
	{
		if (PlayerPrefs.GetInt("dadaoge") == 1)
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}
}
