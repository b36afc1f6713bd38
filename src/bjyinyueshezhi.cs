/*
 * Each frame, copies the global music or sound-effect volume from zhuangtai onto this object's
 * AudioSource, whichever flag selects it.
 */
using UnityEngine;

public class bjyinyueshezhi : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
		if (this.yinyue)
		{
			base.gameObject.GetComponent<AudioSource>().volume = zhuangtai.yinyue;
		}
		if (this.yinxiao)
		{
			base.gameObject.GetComponent<AudioSource>().volume = zhuangtai.yinxiao;
		}
	}

	public bool yinyue;

	public bool yinxiao;
}
