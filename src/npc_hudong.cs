/*
 * Shows qteanniu while the current player object is within 3.3 units; a P key or gamepad Y press
 * latches pd, which then activates juqingxj and juqing every frame.
 */
using UnityEngine;
using ralretix;

public class npc_hudong : MonoBehaviour
{
	public GameObject fj;
	public GameObject fl;
	public GameObject qteanniu;
	bool pd;
	public GameObject juqingxj;

	public GameObject juqing;

	void Start()
	{

	}

	void Update()
	{


		if (maincc.gamenum == 2 && !maincc.guagou)
		{
			return;
		}


		// For any fjwuqi value not handled below, a stays 0, which counts as in range.
		float a = 0;

		// fl is measured only when fjwuqi is 4; values 0 to 3 and 5 use fj.
		if (zhuangtai.fjwuqi == 0 || zhuangtai.fjwuqi == 1 || zhuangtai.fjwuqi == 2 || zhuangtai.fjwuqi == 3 || zhuangtai.fjwuqi == 5)
		{
			a = Vector3.SqrMagnitude(fj.transform.position - this.gameObject.transform.position);
		}
		else if (zhuangtai.fjwuqi == 4)
		{
			a = Vector3.SqrMagnitude(fl.transform.position - this.gameObject.transform.position);
		}

		if (a < 3.3f * 3.3f)
		{

			if (pd == false)
			{
				qteanniu.SetActive(true);
			}

			if (Input.GetKeyDown(KeyCode.P) || (ralretix.JoyStickMapping.Instance != null ? ralretix.JoyStickMapping.Instance.Y_WasPressed : false))
			{
				if (pd == false)
				{
					pd = true;
					qteanniu.SetActive(false);
				}
			}

		}
		else
		{
			qteanniu.SetActive(false);
		}

		if (pd)
		{
			juqingxj.SetActive(true);

			juqing.SetActive(true);
		}

	}
}
