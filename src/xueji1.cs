/*
 * Spawns a random blood prefab from lizi at a hit object's position. It does nothing when
 * fps.fpscc is 30 or less.
 */
using System;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;

public class xueji1 : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}

	public void chuxue(GameObject lang)
	{
	}

	public void chuxuezadi(GameObject lang)
	{
		// Skipped entirely when zhuangtai.shezhi is -4 or less.
		if (zhuangtai.shezhi <= -4)
		{
			return;
		}
		System.Random random = new System.Random();
		// Picks an index from 0 to 5, so lizi needs six entries. Any exception thrown while
		// spawning is caught and ignored.
		int index = random.Next(0, 6);
		// Range(0, 10) gives 0 to 9, so about half the calls spawn.
		if (UnityEngine.Random.Range(0, 10) < 5 && fps.fpscc > 30f)
		{
			try
			{
				Vector3 vector = new Vector3(90f, 0f, 0f);
				this.cc.eulerAngles = vector;
				UnityEngine.Object.Instantiate<GameObject>(this.lizi[index], lang.transform.position + new Vector3(0f, random.Next(1, 3), 0f), this.cc);
			}
			catch
			{
			}
		}
	}

	public void chuxue_tufu(GameObject lang)
	{
		// Never bleeds for these named parts, or when zhuangtai.red is false.
		if (lang.name == "NYL_skin" || lang.name == "hit_youshou" || lang.name == "hit_zuoshou" || lang.name == "hit_tou")
		{
			return;
		}
		if (!zhuangtai.red)
		{
			return;
		}
		System.Random random = new System.Random();
		int index = random.Next(0, 6);
		if (fps.fpscc > 30f)
		{
			try
			{
				Vector3 vector = lang.transform.rotation.eulerAngles;
				// Tilts the hit object's rotation forward by 55 to 79 degrees and spawns the
				// effect 1 to 4 units above it.
				vector += new Vector3(random.Next(55, 80), 0f, 0f);
				this.cc.eulerAngles = vector;
				UnityEngine.Object.Instantiate<GameObject>(this.lizi[index], lang.transform.position + new Vector3(0f, random.Next(1, 5), 0f), this.cc);
			}
			catch
			{
			}
		}
	}

	public GameObject[] lizi;

	private Quaternion cc;
}
