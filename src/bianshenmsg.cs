/*
 * Shows a message at start with zhuangtai.ui and QTEpd raised; dismissing it sets shixue_bianshen,
 * activates shuagou and lowers the flags.
 */
using UnityEngine;
using ralretix;

public class bianshenmsg : MonoBehaviour
{
	public GameObject shuagou;
	void Start ()
	{
		zhuangtai.ui = true;
		zhuangtai.QTEpd=true;
		
		MsgBoxMgr.ShowMsg_1or2Btn("找到需要变身的生物\n将其打至残血后方可变身", true, (n) =>
			{
				guanbi ();
			});
	}
	
	private void  guanbi()
	{
		zhuangtai.shixue_bianshen=1;
		if(shuagou)
		{shuagou.SetActive(true);}if(!zhuangtai.Zantingpd)
		{zhuangtai.ui = false;}zhuangtai.QTEpd=false;
	}

	void Update()
	{
	}
}
