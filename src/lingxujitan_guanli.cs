/*
 * While the game is not paused, each altar whose lingxujitan_zhulin component has been disabled
 * accumulates time. After 66 s that altar is destroyed, the next one in the array is activated and
 * a localized notice is posted.
 */
using System;
using UnityEngine;

public class lingxujitan_guanli : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
		if (zhuangtai.Zantingpd)
		{
			return;
		}
		for (int i = 0; i < this.jitan.Length; i++)
		{
			if (this.jitan[i] && !this.jitan[i].GetComponent<lingxujitan_zhulin>().enabled)
			{
				this.jitan[i].GetComponent<lingxujitan_zhulin>().guanbitime += Time.deltaTime;
				if (this.jitan[i].GetComponent<lingxujitan_zhulin>().guanbitime > 66f)
				{
					UnityEngine.Object.Destroy(this.jitan[i]);
					// The last altar in the array has no successor to activate.
					if (i + 1 < this.jitan.Length)
					{
						this.jitan[i + 1].SetActive(true);
						if (I2.Loc.LocalizationManager.CurrentLanguageCode == "zh-CN")
						{
							zhulinroubo_luoji.wenzicc2 = "抽奖紫灯已经在地图某处重置！";
						}
						else
						{
							zhulinroubo_luoji.wenzicc2 = "The purple light has been reset！";
						}
					}
				}
			}
		}
	}

	public lingxujitan_guanli()
	{
	}

	public GameObject[] jitan;
}
