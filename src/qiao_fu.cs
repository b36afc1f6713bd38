/*
 * Once movepd is set, parents fj to this object on the first frame and activates shuaguai after
 * more than 3 s of accumulated time.
 */
using UnityEngine;
using UnityEngine.Timeline;

public class qiao_fu : MonoBehaviour
{
	public GameObject fj;
	public GameObject shuaguai;
	float timeshua;
	bool one;
	public bool movepd;
	void Start()
	{


	}

	void Update()
	{
		if (movepd)
		{
			if (one == false)
			{
				fj.transform.parent = this.gameObject.transform;
			}

			one = true;
			timeshua += Time.deltaTime;
			if (!this.shuaguai.activeSelf && timeshua > 3)
			{
				this.shuaguai.SetActive(true);
			}
		}






	}
}
