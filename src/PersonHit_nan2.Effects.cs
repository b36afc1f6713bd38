/*
 * Spawns hit-effect prefabs rotated relative to this object and plays hit sounds, filtered by
 * settings in zhuangtai; also sets the camera overlay intensity.
 */
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;

public partial class PersonHit_nan2 : MonoBehaviour
{
	private void dajitexiao(GameObject texiao, float x, float y, float z, float posy)
	{
		if (!zhuangtai.red && (texiao.name == "xueji" || texiao.name == "xuejiboss" || texiao.name == "Blood_Splash_Cone" || texiao.name == "Blood_Splash_Cone_Boss" || texiao.name == "shujingxue"))
		{
			return;
		}
		// With shezhi below 3 the cone and xueji blood effects are dropped, while xuejiboss and
		// shujingxue still spawn.
		if (zhuangtai.shezhi < 3 && (texiao.name == "xueji" || texiao.name == "Blood_Splash_Cone" || texiao.name == "Blood_Splash_Cone_Boss"))
		{
			return;
		}
		Vector3 eulerAngles = base.transform.rotation.eulerAngles;
		eulerAngles += new Vector3(x, y, z);
		// cc is a reused rotation field, overwritten on each call before spawning.
		this.cc.eulerAngles = eulerAngles;
		UnityEngine.Object.Instantiate<GameObject>(texiao, base.transform.position + new Vector3(0f, posy, 0f), this.cc);
		if (texiao.name != "fangyutexiao")
		{
			this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			// The voiced hit sound plays only while caozuo_nan2 is enabled.
			if (base.gameObject.GetComponent<caozuo_nan2>().enabled)
			{
				this.shoujiyinxiaopeiyin.GetComponent<shouji_muiscpeiyin>().shoujiyinxiao();
			}
		}
	}

	private void setvlaue(float value)
	{
		// The overlay field is looked up by name at runtime, so the component needs a public field
		// called intensity.
		Camera.main.GetComponent("ScreenOverlay").GetType().GetField("intensity").SetValue(Camera.main.GetComponent("ScreenOverlay"), value);
	}

}
